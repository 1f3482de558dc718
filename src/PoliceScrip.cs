using UnityEngine;

/// <summary>
/// Chases the bike along z, a little faster than its speed_run, from distance behind it; reaching
/// the bike ends the run with GAME_CATCH.
/// </summary>
public class PoliceScrip : MonoBehaviour {
	private float distance = 150;
	private GameObject moto;
	// Use this for initialization
	void Start () {
		moto = GameObject.Find("Motorcycle");
		Reset();
	}
	
	void FixedUpdate () {
		if(GameOverScrip.state == GameOverScrip.GAME_PLAY){
			float speed = moto.GetComponent<BikeControler>().speed_run * 1.1f;
			transform.position = transform.position + new Vector3(0, 0, speed * Time.deltaTime);
			if(transform.position.z >= moto.transform.position.z){
				GameOverScrip.state = GameOverScrip.GAME_CATCH;
			}
		}
	}
	public void Reset(){
		transform.position = new Vector3(transform.position.x, transform.position.y, moto.transform.position.z - distance);
	}
}
