using UnityEngine;

/// <summary>
/// The player's bike. In play it is driven along z by speed_run, plus speed_acceleration while
/// nitro is held and lasts; out of play it stops.
/// </summary>
public class BikeControler : MonoBehaviour {
	public float hp = 100;
	public float c_hp = 100;
	public float nitroPercent = 50;
	public float c_nitroPercent = 100;
	public float speed_run = 60;
	public float speed_acceleration = 40;
	public static bool check_ad_banner;
	private bool nitro;
	private Vector3 force;
	// Use this for initialization
	void Start () {
		GameOverScrip.state = GameOverScrip.GAME_PLAY;
	}
	
	void FixedUpdate () {
		force = Vector3.zero;
		if(GameOverScrip.state == GameOverScrip.GAME_PLAY){
			force.z = speed_run;
			if(nitro && nitroPercent > 0){
				force.z += speed_acceleration;
				// A full gauge lasts 5 seconds.
				nitroPercent = Mathf.Max(0, nitroPercent - Time.deltaTime * c_nitroPercent / 5);
			}
		}
		// The speed follows the force, gaining or losing up to 100 a second.
		Vector3 velocity = GetComponent<Rigidbody>().velocity;
		velocity.z = Mathf.MoveTowards(velocity.z, force.z, Time.deltaTime * 100);
		GetComponent<Rigidbody>().velocity = velocity;
	}
	public Vector3 GetForce(){
		return force;
	}
	public void DownNitro(bool down){
		nitro = down;
	}
	public void AddNitro(int value){
		nitroPercent = Mathf.Min(c_nitroPercent, nitroPercent + value);
	}
	/// <summary>
	/// Shoots the police car chasing the bike: it falls back and counts as a kill.
	/// </summary>
	public void ButtonGun(){
		if(GameOverScrip.state == GameOverScrip.GAME_PLAY){
			GameObject.Find("Police").GetComponent<PoliceScrip>().Reset();
			GameObject.Find("CoinInfo").GetComponent<CoinInfo>().hit++;
			GameObject.Find("EnemyInfo").GetComponent<EnemyInfo>().AddEnemy();
		}
	}
	/// <summary>
	/// After a revive the bike has its full health again.
	/// </summary>
	public void Reset(){
		hp = c_hp;
	}
}
