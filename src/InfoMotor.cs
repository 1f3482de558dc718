using UnityEngine;

/// <summary>
/// On the panel of ShowR's bike buttons: its buy buttons show only while the bike is not owned.
/// </summary>
public class InfoMotor : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		GetInfo(MotoState.state_moto);
	}
	public void GetInfo(int bike){
		foreach(Transform child in transform){
			if(child.name == "Muatien" || child.name == "Muavang"){
				child.gameObject.SetActive(!MotoState.buyMoto[bike-1]);
			}
		}
	}
}
