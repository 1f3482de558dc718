/*
 * Handles a click on an achievement's reward button: it plays the click sound, spawns a firework,
 * sets getAchi on the parent's AchievementScrip and starts that script's AddAchi coroutine with a
 * position.
 */
using UnityEngine;

public class AchiButtonGet : MonoBehaviour {
	public GameObject firework;
	Vector2 toado;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		((SoundClick)GameObject.Find ("UI Camera").GetComponent ("SoundClick")).play_click ();
		// toado is the button's relative position added to its parent panel's, with 35 more on y;
		// e.g. button (10,20) in panel (100,50) gives (110,105).
		toado = new Vector2 (	gameObject.GetComponent<dfButton> ().RelativePosition.x+transform.parent.GetComponent<dfPanel>().RelativePosition.x, 
		                     gameObject.GetComponent<dfButton>().RelativePosition.y+transform.parent.GetComponent<dfPanel>().RelativePosition.y+35.0f);
		Debug.Log (toado);
		Instantiate (firework,firework.transform.position,firework.transform.rotation);
		transform.parent.GetComponent<AchievementScrip>().getAchi = true;
		StartCoroutine(transform.parent.GetComponent<AchievementScrip>().AddAchi(toado));
	}
}
