using UnityEngine;

public class MotoShopControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Turns 30 degrees per second about Y. Inside FixedUpdate, Time.deltaTime is the fixed step,
	/// so the rate does not depend on frame rate.
	/// </summary>
	void FixedUpdate (){
		transform.Rotate (0f, 30f * Time.deltaTime, 0f);
	}
	
}
