/*
 * Runs the revive offer after a crash. Once the game state is GAME_OVER or GAME_CATCH, a 4-second
 * countdown drains the "Time" sprite. When it runs out, the parent panel moves to (-400,100).
 * Clicking "ButtonSave" before then pays cost dola to resume play.
 */
using UnityEngine;

public class SaveMe : MonoBehaviour {
	private bool die;
	public int hesonhan = 2;
	private float timeSave = 4;
	private int cost = 10;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(GameOverScrip.state == GameOverScrip.GAME_OVER
			|| GameOverScrip.state == GameOverScrip.GAME_CATCH)
		{
			die = true;
		}
		
		if(die)
		{
			if(timeSave > 0)
			{
				timeSave -= Time.deltaTime;
			}else
			{
				timeSave = 0;
				gameObject.transform.parent.GetComponent<dfPanel>().RelativePosition = new Vector2(-400,100);
			}
		}
		GameObject.Find("Cost").GetComponentInChildren<dfLabel>().Text = cost+ string.Empty;
		
		foreach(Transform child in gameObject.transform.parent.transform)
		{
			if(child.name == "Time")
			{
				// The fill tracks the seconds left out of the 4, e.g. 1 s left gives 0.25.
				child.GetComponent<dfSprite>().FillAmount = timeSave/4;
			}
		}
	}
	public void OnClick(dfControl control,dfMouseEventArgs mouseEvent)
	{
		if(control.name == "ButtonSave")
		{
			
			if(MotoState.dola >= cost)
			{
				MotoState.dola -= cost;
				// Setting the state back to GAME_PLAY stops Update from setting die again after it
				// is cleared below.
				GameOverScrip.state = GameOverScrip.GAME_PLAY;
				GameObject.Find("Motorcycle").GetComponent<BikeControler>().Reset();
				GameObject.Find("Police").GetComponent<PoliceScrip>().Reset();
				GameObject.Find("CoinInfo").GetComponent<CoinInfo>().checkSave = false;
				transform.parent.gameObject.SetActive(false);
				die = false;
				timeSave = 4;
				// The cost is multiplied after each revive; with hesonhan 2 it goes 10, 20, 40.
				cost *= hesonhan;
				
				// Scans every GameObject and resets spawned clones by name; "Humer(Clone)" is
				// reset through TaxiScrip as well.
				foreach(GameObject obj in FindObjectsOfType(typeof(GameObject)))
				{	
				 	if(obj.name == "Container(Clone)")
					{
						obj.GetComponent<TankScrip>().Reset();
					}
					if(obj.name == "Taxi(Clone)")
					{
						obj.GetComponent<TaxiScrip>().Reset();
					}
					if(obj.name == "Humer(Clone)")
					{
						obj.GetComponent<TaxiScrip>().Reset();
					}
					
				}
			}else
			{
				BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_FREE_GOLD, "0");
			}
			
		}
	}
}
