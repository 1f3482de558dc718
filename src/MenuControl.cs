/*
 * Runs the main menu scene. It fixes the screen at 480x800, keeps it awake, hides the banner ad
 * and sends the first-play ad event once. Each dfGUI click is routed by control name to scene
 * loads, ad events or setting toggles. OnClick flips and saves the sound and vibrate flags in
 * MotoState, and Update repaints both buttons from those flags every frame.
 */
using UnityEngine;

public class MenuControl : MonoBehaviour {
	/// <summary>
	/// Gate for the settings panel: Bt_setting acts only while this is true and then clears it, and
	/// bt_oksetting or bt_close_info set it back. Because it is static, its value survives scene
	/// loads.
	/// </summary>
	public static bool check_nut = true;
	void Awake(){
		Screen.SetResolution (480,800, true);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

	}
	void Start () {
		GameObject.Find ("nen").GetComponent<dfSprite> ().ZOrder = 0;
		GameObject.Find ("Ten").GetComponent<dfLabel> ().Font.FontSize = 15;
		GameObject.Find ("Thanhphan").GetComponent<dfLabel> ().Font.FontSize = 25;
		BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_BANNER_HIDE, "0");
		// The flag is cleared before the event is sent, so the first-play ad event fires only
		// while MotoState.firstPlay is still true.
		if (MotoState.firstPlay) {
			MotoState.firstPlay = false;
			BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_FIRST, "0");
		}

	}
	/// <summary>
	/// The sprites follow the flags rather than the clicks, so a flag changed anywhere shows up on
	/// the next frame.
	/// </summary>
	void Update () {
		if (MotoState.check_sound) {
			GameObject.Find ("bt_sound").GetComponent<dfSprite> ().SpriteName = "nut-on";
		}	
		if (!MotoState.check_sound) {
			GameObject.Find ("bt_sound").GetComponent<dfSprite> ().SpriteName = "nut-off";
		}
		if (MotoState.check_vibrate) {
			GameObject.Find ("bt_vibrate").GetComponent<dfSprite> ().SpriteName = "nut-on";
		}	
		if (!MotoState.check_vibrate) {
			GameObject.Find ("bt_vibrate").GetComponent<dfSprite> ().SpriteName = "nut-off";
		}	

	}

	
	dfTweenVector3 ef_dichuyen;
	/// <summary>
	/// Set to 1 when the settings panel opens and to 0 when either close button runs.
	/// </summary>
	public static int check_view;
	
	/// <summary>
	/// Each branch compares the clicked control's name against a different literal, so at most one
	/// branch runs per click.
	/// </summary>
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent) {
		if(control.name == "Ads"){
			GameObject.Find ("UI Camera").GetComponent<SoundClick> ().play_click ();
		}
		if(control.name == "Bt_Achievement"){
			GameObject.Find ("UI Camera").GetComponent<SoundClick> ().play_click();
			MotoState.check_achievement_view = 1;
			AutoFade.LoadLevel ("Achievement", 0.5f,0.5f,Color.black);
		}	
		// The target scene name is stored in MotoState.NameScreen before fading to the Loading
		// scene.
		if(control.name == "Bt_play"){
			MotoState.NameScreen = "ShowR";
			AutoFade.LoadLevel ("Loading", 0.5f,0.5f,Color.black);
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
		}
		if(control.name == "Bt_moregame"){
			GameObject.Find ("UI Camera").GetComponent<SoundClick> ().play_click();
			BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_MORE, "0");
		}
		if(control.name == "bt_sound"){
			GameObject.Find ("UI Camera").GetComponent<SoundClick> ().play_click();
			MotoState.check_sound = !MotoState.check_sound;
			// The background sound starts only when the flag has just turned on, and SaveInfo(5)
			// is called after the flip.
			if(MotoState.check_sound){
				GameObject.Find ("UI Camera").GetComponent<SoundClick> ().play_nen();
			}
			LoadInfo.SaveInfo(5);

		}
		if(control.name == "bt_vibrate"){
			GameObject.Find ("UI Camera").GetComponent<SoundClick> ().play_click();
			MotoState.check_vibrate = !MotoState.check_vibrate;
			if(MotoState.check_vibrate){
				Handheld.Vibrate();

			}
			LoadInfo.SaveInfo(5);

		}
		if(control.name == "Bt_setting"){
			if(check_nut){
				check_nut = false;
				check_view = 1;
				// Raising "nen" to ZOrder 1 and playing the Bg_setting tween opens the panel.
				GameObject.Find("nen").GetComponent<dfSprite>().ZOrder = 1;
				GameObject.Find("Bg_setting").GetComponent<dfTweenVector3>().Play();
				GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			}
		}
		if(control.name == "bt_oksetting"){
			check_nut = true;
			check_view = 0;
			GameObject.Find("nen").GetComponent<dfSprite>().ZOrder = 0;
			// Closing snaps the panel to (-572,109,0) instead of reversing the tween.
			GameObject.Find("Bg_setting").GetComponent<dfSprite>().RelativePosition = new Vector3(-572,109,0);
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
		}
		if(control.name =="Bt_info" ){
			GameObject.Find ("UI Camera").GetComponent<SoundClick> ().play_click();
			BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_GAME_SHARE, "0");

		}
		if(control.name == "bt_close_info" ){
			check_nut = true;
			check_view = 0;
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			GameObject.Find("nen").GetComponent<dfSprite>().ZOrder = 0;
			GameObject.Find("Bg_info").GetComponent<dfSprite>().RelativePosition = new Vector3(-572,109,0);
		}
		if(control.name =="Bt_facebook"){
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_GAME_CENTER_SHOW_ALL, "0");
		}
	}							
}
