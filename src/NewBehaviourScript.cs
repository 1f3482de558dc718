using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	public string name;
	void Start () {
		if(Application.loadedLevelName == "Menu" && MotoState.check_ads){
		}	

		if(Application.loadedLevelName == "Shop" && MotoState.check_ads){
		}
		if(Application.loadedLevelName == "ShowR" && MotoState.check_ads){
		}
		if(Application.loadedLevelName == "Achievement" ){
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
