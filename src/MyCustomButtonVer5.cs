/*
 * Draws one immediate-mode GUI button in a 480x800 virtual layout and, when it is pressed, runs
 * the action chosen by the nameButton string. Those actions load scenes, change time scale and
 * pause state, send ad events, or toggle the sound and vibrate flags. Start takes the initial
 * toggle state from MotoState and swaps the two textures if that setting is off. On a toggle
 * press, OnGUI flips the flag and swaps the textures again, then saves. Update switches the style
 * to the rollover look when a press lands inside rect.
 */
using UnityEngine;
public class MyCustomButtonVer5 : MonoBehaviour {
	
	public int fontSize = 18;
	public Texture2D normalTexture ;
	public Texture2D rollOverTexture ;
	public string nameButton;
	public string textView;
	private Texture2D texture;
	private GUIStyle guiStyle;
	public Font font;
	public Color32 color;
	public Rect rect;
	/// <summary>
	/// Start reads the Rect fields as padding sides: x gives left, y gives right, width gives top
	/// and height gives bottom.
	/// </summary>
	public Rect padding;
	/// <summary>
	/// Toggle state for the MUSIC and SOUND actions, where true means on. Start seeds it from
	/// MotoState.
	/// </summary>
	private bool use = true;
	public bool useImage;
	public Texture2D imageButton;
	private string textButton;
	void OnGUI()
	{
		GUI.depth = 1;
		// Scales the GUI so that rect is in 480x800 units. On a 1080x1920 screen the factors are
		// 2.25 and 2.4, so rect (10,20,100,50) covers (22.5,48,225,120) on screen.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity,new Vector3((float)Screen.width/480,(float)Screen.height/800,1));
		if(GUI.Button(rect,normalTexture))
		{
			switch(nameButton){
			case "NOMENU":
								GameObject.Find("nen").GetComponent<dfSprite>().ZOrder = 0;
								GameObject.Find ("Back").GetComponent<BackScrip> ().CloseMenu ();
								Camera.main.GetComponent<SoundClick> ().play_click ();
								break;
			case "YESMENU":
								Application.Quit();
								break;
			// Sets time scale back to 1, clears BikeControler.check_ad_banner, sets
			// PauseScrip.state to 0 and hides the banner. MENU and NO set that state to 2 and 1.
			case "RESUME":
								Camera.main.GetComponent<SoundClick> ().play_click ();
								BikeControler.check_ad_banner = false;
								Time.timeScale = 1f;
								GameObject.Find("PauseControl").GetComponent<PauseScrip>().state = 0;
								BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_BANNER_HIDE, "0");
								break;
			case "MENU":
								Camera.main.GetComponent<SoundClick> ().play_click ();
								GameObject.Find("PauseControl").GetComponent<PauseScrip>().state = 2;
								break;
			case "NO":
								Camera.main.GetComponent<SoundClick> ().play_click ();
								GameObject.Find("PauseControl").GetComponent<PauseScrip>().state = 1;
								break;
			case "YES":
								Camera.main.GetComponent<SoundClick> ().play_click ();
								// Time scale is restored to 1 before leaving for the Menu scene,
								// and a full-screen ad event follows the banner hide.
								Time.timeScale = 1f;
								AutoFade.LoadLevel("Menu",0.5f,0.5f,Color.black);
								LoadInfo.SaveInfo(4);
								BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_BANNER_HIDE, "0");
								BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_FULL, "0");
								break;
			case "RESTART1":
								Camera.main.GetComponent<SoundClick> ().play_click ();
								Time.timeScale = 1f;
								AutoFade.LoadLevel("gameplay",0.5f,0.5f,Color.black);
								LoadInfo.SaveInfo(4);
								BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_BANNER_HIDE, "0");
								break;
			case "MAINMENU":
								Camera.main.GetComponent<SoundClick> ().play_click ();
								AutoFade.LoadLevel("Menu",0.5f,0.5f,Color.black);
								BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_BANNER_HIDE, "0");
								BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_FULL, "0");
								break;
			case "SHOP":
								Camera.main.GetComponent<SoundClick> ().play_click ();
								AutoFade.LoadLevel("Shop",0.5f,0.5f,Color.black);
								LoadInfo.SaveInfo(4);
								break;
			case "MENUPLAY":
								Camera.main.GetComponent<SoundClick> ().play_click ();
								AutoFade.LoadLevel("ShowR",0.5f,0.5f,Color.black);
								break;
			case "AGAIN":
								Camera.main.GetComponent<SoundClick> ().play_click ();
								// The destination goes into MotoState.NameScreen, and the Loading
								// scene is loaded instead of gameplay directly.
								MotoState.NameScreen = "gameplay";
								AutoFade.LoadLevel("Loading",0.5f,0.5f,Color.black);
								LoadInfo.SaveInfo(4);
								BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_BANNER_HIDE, "0");
								break;	
			// Each press flips use and MotoState.check_sound together and swaps the two textures,
			// so normalTexture always shows the image for the new state. In the else branch
			// check_sound has just been set true, so the background sound always restarts there.
			case "MUSIC":
								Camera.main.GetComponent<SoundClick> ().play_click ();
								if(use){
									use = false;
									MotoState.check_sound = false;
									Texture2D trunggian = normalTexture;
									normalTexture = rollOverTexture;
									rollOverTexture = trunggian;
									
								}
								else{
									use = true;
									MotoState.check_sound = true;
									Texture2D trunggian = normalTexture;
									normalTexture = rollOverTexture;
									rollOverTexture = trunggian;
									if(MotoState.check_sound){
										((SoundClick) GameObject.Find("Camera").GetComponent("SoundClick")).play_nen();
									}
								}
								LoadInfo.SaveInfo(5);
								break;
			// Same toggle as MUSIC, but the flag it drives is MotoState.check_vibrate.
			case "SOUND":
								Camera.main.GetComponent<SoundClick> ().play_click ();
								if(use){
									use = false;
									MotoState.check_vibrate = false;
									Texture2D trunggian = normalTexture;
									normalTexture = rollOverTexture;
									rollOverTexture = trunggian;
									
								}
								else{
									use = true;
									MotoState.check_vibrate = true;
									Texture2D trunggian = normalTexture;
									normalTexture = rollOverTexture;
									rollOverTexture = trunggian;
								}
								LoadInfo.SaveInfo(5);
								break;
			case "RATE": 
								Camera.main.GetComponent<SoundClick> ().play_click ();
								BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_RATE, "0");
								break;
			case "RANK": 
								Camera.main.GetComponent<SoundClick> ().play_click ();
								// The score is sent as its decimal string, so 1250 becomes "1250".
								BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_GAME_CENTER_SHOW_ALL, ""+GameOverScrip.score);
								break;
			case "SHARE": 
								Camera.main.GetComponent<SoundClick> ().play_click ();
								BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_GAME_SHARE, "0");
								break;
			
			}
		}
	}
	void Start () {
		// Only objects named MusicButton or SoundButton take use from MotoState. Every other
		// button keeps true and so keeps its textures.
		if(this.gameObject.name == "MusicButton")
			use = MotoState.check_sound;
		if(this.gameObject.name == "SoundButton")
			use = MotoState.check_vibrate;
		// When the setting starts off, the textures are swapped once so the off image is drawn
		// first, matching the swaps OnGUI makes later.
		if(!use){
			Texture2D trunggian = normalTexture;
			normalTexture = rollOverTexture;
			rollOverTexture = trunggian;
			
		}
		texture = normalTexture;
		guiStyle = new GUIStyle();
		if(!useImage){
			this.textButton = this.nameButton;
			this.guiStyle.font = this.font;
			this.guiStyle.fontSize = this.fontSize;
			this.guiStyle.normal.textColor = this.color;
		}	
		
		this.guiStyle.normal.background = this.texture;
		this.guiStyle.padding.left = (int)padding.x;
		this.guiStyle.padding.right = (int)padding.y;
		this.guiStyle.padding.top = (int)padding.width;
		this.guiStyle.padding.bottom = (int)padding.height;
		

	}
	
	// Update is called once per frame
	void Update () {
		// On a left-button press inside rect, the style switches to rollOverTexture and its top
		// padding grows by 3 pixels.
		if(Input.GetMouseButtonDown(0)){
			if(OverlapTester.pointInRectangle(rect, Input.mousePosition, 800)){
				texture = rollOverTexture;
				this.guiStyle.normal.background = this.texture;
				this.guiStyle.padding.top = (int)padding.width + 3;
				switch(nameButton){
					case "PAUSE":
									break;
				}
			}
		}
	}
	
	
}
