using UnityEngine;

public class HPBot : MonoBehaviour {
	private GameObject moto;
	private dfSprite hp;
	float percent=1.0f;
	// Use this for initialization
	void Start () {
		moto=GameObject.Find("Motorcycle");
		hp=GameObject.Find("hp").GetComponent<dfSprite>();
	}
	
	// Update is called once per frame
	void Update () {

		// Fill is hp/c_hp; if both are integers the division truncates, so the bar shows only full
		// or empty.
		percent=((BikeControler)moto.GetComponent("BikeControler")).hp/((BikeControler)moto.GetComponent("BikeControler")).c_hp;
		hp.FillAmount=percent;
		
	}
}
