using UnityEngine;

public class NitroControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Pickups more than 30 units behind the bike on z are hidden, but only before game over.
		if(GameOverScrip.state!=GameOverScrip.GAME_OVER)
		if(GameObject.Find("Motorcycle").transform.position.z-transform.position.z>30.0f){
			gameObject.SetActive(false);
		}
		// A pickup that the bike reaches fills the HUD's nitro gauge and hides.
		Vector3 moto=GameObject.Find("Motorcycle").transform.position;
		// Reached means within 2 units on x and 4 on z of the bike, either side; this check still
		// runs after game over.
		if(Mathf.Abs(moto.x-transform.position.x)<2.0f && Mathf.Abs(moto.z-transform.position.z)<4.0f){
			GameObject.Find("nitro").GetComponent<NitroBot>().AddNitro(false);
			gameObject.SetActive(false);
		}
	
	}
}
