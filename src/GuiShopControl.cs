/*
 * Drives the bike shop screen. OnGUI tests presses, releases and drags against five GUITexture
 * buttons, dimming a button while the pointer is on it and acting on release. Next starts
 * gameplay, back returns to the menu and achievement opens that scene. The two bike arrows rotate
 * the static MotoState.state_moto through 1, 2 and 3 and swap which of moto1 to moto3 is active.
 * Update then slides the new bike toward x = 0, in the direction set by check_back_next.
 */
using UnityEngine;

public class GuiShopControl : MonoBehaviour {
	public GUITexture bt_back;
	public GUITexture bt_next;
	public GUITexture bt_achievement;
	public GUITexture bt_nextmoto;
	public GUITexture bt_backmoto;
	public GameObject moto1;
	
	public GameObject moto2;
	
	public GameObject moto3;
	
	/// <summary>
	/// 0 before any bike change, 1 after the back arrow (slide left) and 2 after the next arrow
	/// (slide right); it is never reset, since the slides stop on their own.
	/// </summary>
	private int check_back_next;
	void Awake(){
		// Sets the screen to the 480x800 size that the GUI scaling below is based on.
		Screen.SetResolution(480, 800, true);	
	}
	void OnGUI(){
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 480.0f, 
		                                                                          Screen.height / 800.0f, 
		                                                                          1));
		Vector2 pos=Event.current.mousePosition;
		// Flips y so the point is measured from the bottom, as GUITexture screen rects are.
		pos.y=800-pos.y;
		if(Event.current.type==EventType.mouseDown){
			if(bt_next.GetScreenRect().Contains(pos)){
				// Alpha 40 marks a pressed button; 128 is its resting look.
				bt_next.color=new Color32(128,128,128,40);
			}
			if(bt_back.GetScreenRect().Contains(pos)){
				bt_back.color=new Color32(128,128,128,40);
			}
			if(bt_achievement.GetScreenRect().Contains(pos)){
				bt_achievement.color=new Color32(128,128,128,40);
			}
			if(bt_nextmoto.GetScreenRect().Contains(pos)){
				bt_nextmoto.color=new Color32(128,128,128,40);
			}
			if(bt_backmoto.GetScreenRect().Contains(pos)){
				bt_backmoto.color=new Color32(128,128,128,40);
			}
		}
		if(Event.current.type==EventType.mouseUp){
			if(bt_next.GetScreenRect().Contains(pos)){
				bt_next.color=new Color32(128,128,128,128);
				// Resets the shared phase to GAME_READY before the gameplay scene loads.
				GameOverScrip.state=GameOverScrip.GAME_READY;
				AutoFade.LoadLevel("gameplay",0.5f,0.5f,Color.black);
			}
			if(bt_back.GetScreenRect().Contains(pos)){
				bt_back.color=new Color32(128,128,128,128);
				AutoFade.LoadLevel("Menu",0.5f,0.5f,Color.black);
			}
			if(bt_achievement.GetScreenRect().Contains(pos)){
				bt_achievement.color=new Color32(128,128,128,128);
				MotoState.check_achievement_view=2;
				AutoFade.LoadLevel("Achievement",0.5f,0.5f,Color.black);
			}
			if(bt_backmoto.GetScreenRect().Contains(pos)){
				bt_backmoto.color=new Color32(128,128,128,128);
				check_back_next=1;
				// Back cycles 1 to 3 to 2 to 1; the incoming bike starts at x = 5 and the outgoing
				// one is hidden at once.
				if(MotoState.state_moto==1){
					MotoState.state_moto=3;
					moto3.SetActive(true);
					moto1.SetActive(false);
					moto3.transform.position=new Vector3(5,0,0);
				}else if(MotoState.state_moto==2){
					MotoState.state_moto=1;
					moto1.SetActive(true);
					moto2.SetActive(false);		
					moto1.transform.position=new Vector3(5,0,0);
				}else if(MotoState.state_moto==3){
					MotoState.state_moto=2;
					moto2.SetActive(true);
					moto3.SetActive(false);
					moto2.transform.position=new Vector3(5,0,0);
				}
			}
			if(bt_nextmoto.GetScreenRect().Contains(pos)){
				bt_nextmoto.color=new Color32(128,128,128,128);
				check_back_next=2;
				// Next cycles 1 to 2 to 3 to 1 and places the incoming bike at x = -5.
				if(MotoState.state_moto==1){
					MotoState.state_moto=2;
					moto2.SetActive(true);
					moto1.SetActive(false);
					moto2.transform.position=new Vector3(-5,0,0);
				}else if(MotoState.state_moto==2){
					MotoState.state_moto=3;
					moto3.SetActive(true);
					moto2.SetActive(false);
					moto3.transform.position=new Vector3(-5,0,0);
				}else if(MotoState.state_moto==3){
					MotoState.state_moto=1;
					moto1.SetActive(true);
					moto3.SetActive(false);
					moto1.transform.position=new Vector3(-5,0,0);
				}
			}
		}
		// While dragging, each button is dim only if the pointer is over it, so sliding off a
		// button restores its look.
		if(Event.current.type==EventType.mouseDrag){
			if(bt_next.GetScreenRect().Contains(pos)){
				bt_next.color=new Color32(128,128,128,40);
			}else{
				bt_next.color=new Color32(128,128,128,128);
			}
			if(bt_back.GetScreenRect().Contains(pos)){
				bt_back.color=new Color32(128,128,128,40);
			}else{
				bt_back.color=new Color32(128,128,128,128);
			}
			if(bt_achievement.GetScreenRect().Contains(pos)){
				bt_achievement.color=new Color32(128,128,128,40);
			}else{
				bt_achievement.color=new Color32(128,128,128,128);
			}
			if(bt_backmoto.GetScreenRect().Contains(pos)){
				bt_backmoto.color=new Color32(128,128,128,40);
			}else{
				bt_backmoto.color=new Color32(128,128,128,128);
			}
			if(bt_nextmoto.GetScreenRect().Contains(pos)){
				bt_nextmoto.color=new Color32(128,128,128,40);
			}else{
				bt_nextmoto.color=new Color32(128,128,128,128);
			}
		}
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(check_back_next==1){
			if(MotoState.state_moto==1){
				show_moto11();
			}
			if(MotoState.state_moto==2){
				show_moto22();
			}
			if(MotoState.state_moto==3){
				show_moto33();
			}
			
		}
		if(check_back_next==2){
			if(MotoState.state_moto==1){
				show_moto1();
			}
			if(MotoState.state_moto==2){
				show_moto2();
			}
			if(MotoState.state_moto==3){
				show_moto3();
			}
		}
	}
	/// <summary>
	/// Moves right at 10 units per second while x is at most 0, so a bike starting at -5 stops just
	/// past 0 after about half a second.
	/// </summary>
	void show_moto1(){
		if(moto1.transform.position.x<=0){
			moto1.transform.position=new Vector3(moto1.transform.position.x+Time.deltaTime*10,0,0);
		}
	}
	void show_moto2(){
		if(moto2.transform.position.x<=0){
			moto2.transform.position=new Vector3(moto2.transform.position.x+Time.deltaTime*10,0,0);
		}
	}
	void show_moto3(){
		if(moto3.transform.position.x<=0){
			moto3.transform.position=new Vector3(moto3.transform.position.x+Time.deltaTime*10,0,0);
		}
	}
	/// <summary>
	/// Mirrors show_moto1: the bike moves left while x is at least 0 and stops just below 0.
	/// </summary>
	void show_moto11(){
		if(moto1.transform.position.x>=0){
			moto1.transform.position=new Vector3(moto1.transform.position.x-Time.deltaTime*10,0,0);
		}
	}
	void show_moto22(){
		if(moto2.transform.position.x>=0){
			moto2.transform.position=new Vector3(moto2.transform.position.x-Time.deltaTime*10,0,0);
		}
	}
	void show_moto33(){
		if(moto3.transform.position.x>=0){
			moto3.transform.position=new Vector3(moto3.transform.position.x-Time.deltaTime*10,0,0);
		}
	}
}
