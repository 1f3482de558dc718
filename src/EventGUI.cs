/*
 * Receives dfGUI control events and acts on them by control name. The pause button freezes time
 * and shows a banner. The gun and nitro buttons call into BikeControler on the Motorcycle object,
 * and nitro stays on from press until mouse release.
 */
using UnityEngine;

public class EventGUI : MonoBehaviour {
	// Use this for initialization
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		if(control.name=="ButtonPause"){
			((SoundClick)GameObject.Find("Camera").GetComponent("SoundClick")).play_click();
			// Pausing needs time running, the play state and no first-play guide; a second tap
			// while paused does nothing because timeScale is already 0.
			if(Time.timeScale!=0 && GameOverScrip.state==GameOverScrip.GAME_PLAY && !MotoState.checkFirstPlay){	
				if(!BikeControler.check_ad_banner && !MotoState.checkFirstPlay){			
					BikeControler.check_ad_banner=true;
				}
				Time.timeScale=0;
				((PauseScrip)GameObject.Find("PauseControl").GetComponent("PauseScrip")).state=1;
				BelnonixUtil._interface.addAdEvent(BelnonixUtil.AdEvent.MODE_ADS_BANNER_SHOW);
			}
		}
	}
	
	/// <summary>
	/// A touch triggers the same gun and nitro actions as a mouse press in OnMouseDown.
	/// </summary>
	public void OnMultiTouch(dfControl control, dfTouchEventArgs touchData)
	{
		if(control.name=="ButtonGun"){
			((BikeControler)GameObject.Find("Motorcycle").GetComponent("BikeControler")).ButtonGun();
		}
		if(control.name=="ButtonNitro"){			
			((BikeControler)GameObject.Find("Motorcycle").GetComponent("BikeControler")).DownNitro(true);			
		}
	}
		
	public void OnMouseDown (dfControl control, dfMouseEventArgs mouseEvent)
	{
		if(control.name=="ButtonGun"){			
			((BikeControler)GameObject.Find("Motorcycle").GetComponent("BikeControler")).ButtonGun();
		}
		if(control.name=="ButtonNitro"){			
			((BikeControler)GameObject.Find("Motorcycle").GetComponent("BikeControler")).DownNitro(true);
		}
	}
	
	/// <summary>
	/// Only nitro reacts to release, turning off what OnMouseDown or OnMultiTouch turned on.
	/// </summary>
	public void OnMouseUp(dfControl control, dfMouseEventArgs mouseEvent)
	{
		if(control.name=="ButtonNitro"){
			((BikeControler)GameObject.Find("Motorcycle").GetComponent("BikeControler")).DownNitro(false);
		}
	}
	
}
