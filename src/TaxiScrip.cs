using UnityEngine;

/// <summary>
/// Traffic on the road: it drives along z at its own speed. Running into the bike costs the bike
/// damage hp, once a crash, and the run ends when hp reaches 0.
/// </summary>
public class TaxiScrip : MonoBehaviour {
	protected float speed = 30;
	protected float damage = 50;
	private bool crash;
	private GameObject moto;
	// Use this for initialization
	void Start () {
		moto = GameObject.Find("Motorcycle");
	}
	
	void FixedUpdate () {
		if(GameOverScrip.state == GameOverScrip.GAME_PLAY){
			transform.position = transform.position + new Vector3(0, 0, speed * Time.deltaTime);
			bool hit = Mathf.Abs(moto.transform.position.x - transform.position.x) < 2
				&& Mathf.Abs(moto.transform.position.z - transform.position.z) < 4;
			if(hit && !crash){
				BikeControler bike = moto.GetComponent<BikeControler>();
				bike.hp = Mathf.Max(0, bike.hp - damage);
				if(bike.hp <= 0){
					GameOverScrip.state = GameOverScrip.GAME_OVER;
				}
			}
			crash = hit;
		}
	}
	/// <summary>
	/// After a revive the vehicle moves clear ahead of the bike.
	/// </summary>
	public void Reset(){
		transform.position = new Vector3(transform.position.x, transform.position.y, moto.transform.position.z + 200);
		crash = false;
	}
}
