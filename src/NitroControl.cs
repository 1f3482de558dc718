using UnityEngine;

public class NitroControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(GameOverScrip.state!=GameOverScrip.GAME_OVER)
		if(GameObject.Find("Motorcycle").transform.position.z-transform.position.z>30.0f){
			gameObject.SetActive(false);
		}
	
	}
}
