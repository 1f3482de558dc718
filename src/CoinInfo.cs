using UnityEngine;

/// <summary>
/// The coins and kills of the run. When the run ends it shows the save-me panel, once an end
/// (checkSave), and the game-over screen when the panel's 4 seconds run out with no revive.
/// </summary>
public class CoinInfo : MonoBehaviour {
	public int coin;
	public int hit;
	public bool checkSave;
	public GameObject saveMe;
	public GameObject gameOver;
	private float timeSave;
	
	// Update is called once per frame
	void Update () {
		if(GameOverScrip.state == GameOverScrip.GAME_OVER || GameOverScrip.state == GameOverScrip.GAME_CATCH){
			MotoState.checkFirstPlay = false;
			if(!checkSave){
				checkSave = true;
				timeSave = 4;
				saveMe.SetActive(true);
			}
			timeSave -= Time.deltaTime;
			if(timeSave <= 0){
				gameOver.SetActive(true);
			}
		}
	}
}
