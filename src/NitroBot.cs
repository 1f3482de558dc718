/*
 * Animates the nitro gauge for the bike chosen by MotoState.state_moto. Outside a pickup the gauge
 * tracks the bike's nitroPercent each frame. AddNitro starts a staged sequence: it flashes an
 * overlay and waits briefly, grants nitro to the bike, then freezes the gauge and raises it
 * smoothly to the new level before returning to idle state 0.
 */
using UnityEngine;

public class NitroBot : MonoBehaviour {
	public Texture2D nitrotrang;
	private bool kiemtratang = false;
	private float perView;
	
	private float scale;
	private GameObject moto;
	public GameObject moto1;
	public GameObject moto2;
	public GameObject moto3;
	public GameObject moto4;
	public GameObject moto5;
	public GameObject moto6;
	private float percent = 100;
	private float x,y;
	private bool dungnitrodo = false;
	void OnGUI(){
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity,new Vector3((float)Screen.width/480,(float)Screen.height/800,1));
		if(this.stateNitro == 3){
			GUI.DrawTexture (new Rect(420,70,52,120), nitrotrang);
		}
	
	}
	// Use this for initialization
	void Start () {

		nitro = GameObject.Find ("nitro").GetComponent<dfSprite>();

		// state_moto must be between 1 and 6 for a bike to be picked.
		if(MotoState.state_moto ==1){ moto = moto1;}
		if(MotoState.state_moto ==2){ moto = moto2;}
		if(MotoState.state_moto ==3){ moto = moto3;}
		if(MotoState.state_moto ==4){ moto = moto4;}
		if(MotoState.state_moto ==5){ moto = moto5;}
		if(MotoState.state_moto ==6){ moto = moto6;}

	}
	
	// Update is called once per frame
	void Update () {

		percent = ((BikeControler)(moto.GetComponent("BikeControler"))).nitroPercent;
		if(!kiemtratang){
			perView = percent;
		}
		
		// With perView 50 and c_nitroPercent 100 the fill is 0.4, and a full gauge reaches 0.8.
		nitro.FillAmount = perView/((BikeControler)(moto.GetComponent("BikeControler"))).c_nitroPercent*0.8f;
		if(stateNitro == 1){
			if(scale < 1){

				scale +=  Time.deltaTime*5;

				
			}else{
				scale = 1;
				stateNitro = 2;
				velocity = new Vector2(445-startX,130 - startY);

			}
		}
		if(stateNitro == 2){
			if(x < 445){
				x +=  velocity.x * Time.deltaTime;
				y +=  velocity.y * Time.deltaTime;
				
				scale-=Time.deltaTime*0.7f;
				
				
			}else{
				stateNitro = 3;
				scale=0;


				
			}
		}
		// After 0.1 s this grants 20 nitro, or 30 when AddNitro received true, then freezes
		// perView for the fill animation.
		if(stateNitro == 3){
			if(timeNitro<0.1f){
				timeNitro += Time.deltaTime;
			}else{
				if(!dungnitrodo)
					((BikeControler)(moto.GetComponent("BikeControler"))).AddNitro(20);
				else
					((BikeControler)(moto.GetComponent("BikeControler"))).AddNitro(30);
				stateNitro = 4;
				kiemtratang = true;
			}
		}
		// timeNitro carries on from 0.1, so this waits about 0.1 s more. perView then rises at 100
		// per second, e.g. from 40 to 60 in 0.2 s, and everything resets once it catches up.
		if(stateNitro == 4){
			if(timeNitro<0.2f){
				timeNitro += Time.deltaTime;
			}else{
				if(perView < percent){
					perView += Time.deltaTime*100;
				}else{
					perView = percent;
					stateNitro = 0;
					kiemtratang = false;
					timeNitro = 0;
				}
			}
		}

	}
	/// <summary>
	/// Jumps straight to state 3, so the overlay flashes and nitro is granted in the following
	/// frames.
	/// </summary>
	public void AddNitro(bool check){

		this.stateNitro = 3;
		this.statetest = 3;
		MotoState.nitro ++;
		dungnitrodo =  check;
		
	}
	private Vector2 velocity;


	private float timeNitro = 0;
	private int stateNitro = 0;
	private dfSprite nitro;
	private int statetest = 0;

	float startX,startY;
}
