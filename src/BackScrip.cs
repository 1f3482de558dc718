/*
 * Gives the Escape key a back action that depends on the loaded scene, and applies purchase
 * results that arrive as JSON. In Menu, Shop, ShowR and Achievement, Escape either closes an open
 * overlay or saves with LoadInfo.SaveInfo and leaves the scene, usually raising a full-screen ad
 * event. In gameplay it toggles pause. The state field, which CloseMenu also clears, tells closing
 * an overlay apart from a plain back press.
 */
using UnityEngine;
using LitJson;
using System;

public class BackScrip : MonoBehaviour
{
		public GameObject menu;
		public GameObject show;



		/// <summary>
		/// 0 means no overlay is marked open; any other value makes Escape in ShowR or Achievement
		/// only reset it and hide overlay objects instead of leaving the scene.
		/// </summary>
		public int state;
		public AudioClip sound_add_coin;
		public GameObject tmpCamera;
		// Use this for initialization
		void Start ()
		{		
				BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_BANNER_HIDE, "0");
		}
		public void CloseMenu ()
		{
				state = 0;
				menu.SetActive (false);
		}
		// Update is called once per frame
		void Update ()
		{
				
				if (Input.GetKeyDown (KeyCode.Escape)) {
						if (Application.loadedLevelName == "Menu") {
				
								// The view 0 test runs before the branches that reset check_view
								// to 0, so closing a settings or info panel does not also raise
								// the exit event on the same press.
								if (MenuControl.check_view == 0) {
										BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_EXIT, "0");
								}
				
								if (MenuControl.check_view == 1) {
										MenuControl.check_nut = true;
										MenuControl.check_view = 0;
										GameObject.Find ("nen").GetComponent<dfSprite> ().ZOrder=0;
										GameObject.Find ("Bg_setting").GetComponent<dfSprite> ().RelativePosition=new UnityEngine.Vector3(-572.0f,109f,0);
				
								}
								if (MenuControl.check_view == 2) {
										MenuControl.check_nut = true;
										MenuControl.check_view = 0;
										GameObject.Find ("nen").GetComponent<dfSprite> ().ZOrder=0;					
										GameObject.Find ("Bg_info").GetComponent<dfSprite> ().RelativePosition=new UnityEngine.Vector3(-572.0f,109f,0);
								}
						}
						if (Application.loadedLevelName == "Shop") {
								// itemIAB records which item overlay is open; both 1 and 2 are
								// closed here and reset to 0.
								if (ButtonShowShop.itemIAB == 1) {
										ShopShowItem.hien = true;
										GameObject.Find ("nen").GetComponent<dfSprite> ().ZOrder = 0;
				
										GameObject.Find ("ItemIAB").GetComponent<dfPanel> ().ZOrder = 0;
					
										ButtonShowShop.itemIAB = 0;
								} else if (ButtonShowShop.itemIAB == 2) {
										ShopShowItem.hien = true;
										GameObject.Find ("nen").GetComponent<dfSprite> ().ZOrder = 0;
					
										GameObject.Find ("ItemIAB").GetComponent<dfPanel> ().ZOrder = 0;
										// With itemIAB 2, ButtonShowShop.Close also runs unless
										// state is 1, and state is then cleared either way.
										if (state != 1) {
												GameObject.Find ("Close").GetComponent<ButtonShowShop> ().Close ();
										}
												state=0;
										ButtonShowShop.itemIAB = 0;

								} else if (ButtonShowShop.itemIAB == 0) {

										// With no overlay open, hien decides: false closes through
										// ButtonShowShop, true saves with SaveInfo(2) and heads to
										// ShowR through the Loading scene.
										if (!ShopShowItem.hien) {
												GameObject.Find ("Close").GetComponent<ButtonShowShop> ().Close ();
										
										} else {
												MotoState.NameScreen = "ShowR";
												AutoFade.LoadLevel ("Loading", 0.5f, 0.5f, Color.black);
												LoadInfo.SaveInfo (2);
												BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_FULL, "0");
										
										}

								}
						}
						if (Application.loadedLevelName == "ShowR") {
								if (state == 0) {
										LoadInfo.SaveInfo (1);

										AutoFade.LoadLevel ("Menu", 0.5f, 0.5f, Color.black);
										BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_FULL, "0");

								} else {
										state=0;
										show.SetActive (true);
										GameObject.Find ("nen").SetActive (false);
				
										GameObject.Find ("ItemIAB").SetActive (false);
										GameObject.Find ("Camera2").GetComponent<UnityEngine.Camera> ().depth = 1;
								}

						}
						if (Application.loadedLevelName == "Achievement") {
								// All seven stateDistance entries are copied back to MotoState on
								// every Escape here, whether or not the scene is left.
								for(int i=0;i<7;i++)
									MotoState.stateDistance[i]=AchievementScrip.stateDistance[i];
								if (state == 0) {
										LoadInfo.SaveInfo (3);
										// check_achievement_view picks the destination: 1 is Menu,
										// 2 is ShowR via Loading, 3 is Shop; the ad event below is
										// raised for any value.
										if(MotoState.check_achievement_view==2){
									
											MotoState.NameScreen="ShowR";
											AutoFade.LoadLevel ("Loading", 0.5f, 0.5f, Color.black);
										}
										if(MotoState.check_achievement_view==1){
											AutoFade.LoadLevel ("Menu", 0.5f, 0.5f, Color.black);
										}
										if(MotoState.check_achievement_view==3){
											AutoFade.LoadLevel ("Shop", 0.5f, 0.5f, Color.black);
										}
										BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_FULL, "0");
								} else {
										state=0;

										GameObject.Find ("nen").SetActive (false);
				
										GameObject.Find ("ItemIAB").SetActive (false);
								}

						}
						if (Application.loadedLevelName == "gameplay") {
								// Pause toggles only during GAME_PLAY outside the first play;
								// timeScale 0 is both the paused state and the test for resuming,
								// and the banner shows while paused.
								if (Time.timeScale != 0 && GameOverScrip.state == GameOverScrip.GAME_PLAY && !MotoState.checkFirstPlay) {
										Time.timeScale = 0;
				
										((PauseScrip)GameObject.Find ("PauseControl").GetComponent ("PauseScrip")).state = 1;
										BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_BANNER_SHOW, "0");

								} else if (Time.timeScale == 0 && GameOverScrip.state == GameOverScrip.GAME_PLAY && !MotoState.checkFirstPlay) {
										Time.timeScale = 1;
										((PauseScrip)GameObject.Find ("PauseControl").GetComponent ("PauseScrip")).state = 0;
										BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_BANNER_HIDE, "0");
								}
				
						}
				}

				
		}

	/// <summary>
	/// Expects JSON with resultCode and sku; only resultCode "1" counts as success, and only the
	/// sku_free_money sku changes any values, other skus being just logged.
	/// </summary>
	public void getBuyResult(string callValue)
	{
		JsonData val=JsonMapper.ToObject(callValue);
		string check = val["resultCode"].ToString();
		string sku = val["sku"].ToString();
		if(check=="1" ){
			
			if(sku==MotoState.sku_free_money){
				int gold=0;
				int dola=0;
				// gold and dola are parsed in separate try blocks, so a missing or unparseable
				// field leaves that amount at 0 without stopping the other.
				try{
					gold = int.Parse( val["gold"].ToString());

				}catch(Exception ex)
				{
					Debug.Log(ex);
				}
				try{
					dola = int.Parse( val["dola"].ToString());
				}catch(Exception ex)
				{
					Debug.Log(ex);
				}
				MotoState.gold = MotoState.gold+gold;
				MotoState.dola = MotoState.dola+dola;
				LoadInfo.SaveInfo (6);
				if(MotoState.check_sound)
				tmpCamera.GetComponent<AudioSource>().PlayOneShot(sound_add_coin);
			}
			Debug.Log("Buy Success.. sku -> " + sku);
		}
		else {
			Debug.Log("Buy Fail.. sku -> " + sku);
		}
	}

}
