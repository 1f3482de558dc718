/*
 * Bridges game code to an Android Java helper. Callers pick an AdEvent or a purchase id. The
 * matching string code, an argument and this object's name are packed into a small JSON text, and
 * SendMessage hands it to the instance of the Java class. Replies arrive by name at
 * BelnonixCallBack and BuyCallBack, which pass the raw JSON on to buyCallBackGameObject. Other
 * scripts reach all of this through the static _interface set in Start.
 */
using UnityEngine;
using LitJson;
using System;
using System.Runtime.InteropServices;

public class BelnonixUtil: MonoBehaviour{
	/// <summary>
	/// String codes the Java side receives as "eventcode"; addAdEvent chooses among them by
	/// AdEvent, and addBuyEvent writes the buyGoods text directly.
	/// </summary>
	public const String starShowCode = "ShowStar";
	public const String ratingCode = "Rating";
	public const String moreCode = "More";
	public const String moreGoogleCode = "GoogleMore";
	public const String fullCode = "showFull";
	public const String exitCode = "showExit";
	public const String admobBCode = "showAdmobB";
	public const String hideAdmobBCode = "hideAdmobB";
	public const String hideAdmobICode = "hideAdmobI";	
	public const String shareGame = "shareGame";
	public const String freeGold = "freeGold";
	public const String otherNifCode = "otherNifCode";
	public const String showMBCode ="showMBanner";
	public const String hideMBCode ="hideMBanner";
	public const String chartboostICode = "showChartboostI";
	public const String admobICode = "showAdmobI";
	public const String leaderCode = "GoogleJia";
	public const String sbLeaderCode = "GoogleSbLeader";
	public const String sbLevel = "sbLevel";	
	public const String buyCode = "buyGoods";

	public const String fbLoginCode = "fb_login";
	public const String fbLogoutCode = "fb_logout";
	public const String fbSendAllCode = "fb_send_all";
	public const String fbSendFB = "fb_send_fb";
	public const String fbGetState = "fb_getState";
	public const String fbAskMLives = "fb_askLives";
	public const String fbInit = "fb_init";
	public const String fbPostScore = "fb_postScore";
	public const String fbGetScore = "fb_getScore";
	public const String fbGetMsgInfo = "fb_getMsgInfo";	
	public const String fbSendSheart = "fb_sendSheart";
	public const String FB_INVITEFB = "fb_inviteFb";
	public const String FB_DELMSG = "fb_delMsg";

	public const String adsVideo = "showVideo";

	/// <summary>
	/// Each member maps to one code in addAdEvent's switch; for example, MODE_ADS_FULL sends
	/// showAdmobI while MODE_ADS_FIRST sends showFull.
	/// </summary>
	public enum AdEvent{
		MODE_ADS_BANNER_SHOW,
		MODE_ADS_BANNER_HIDE, 
		MODE_ADS_FULL, 
		MODE_ADS_EXIT, 
		MODE_ADS_MORE, 
		MODE_ADS_FIRST, 
		MODE_ADS_RATE,
		MODE_GAME_CENTER_SHOW_ALL, 
		MODE_GAME_CENTER_SUBMIT,
		MODE_ADS_VIDEO, 
		MODE_GAME_DIALOG_RATE, 
		MODE_GAME_SHARE,
		MODE_ADS_FREE_GOLD};
		
	/// <summary>
	/// Shared handle other scripts use to call addAdEvent; it stays null until Start has run on the
	/// object carrying this component.
	/// </summary>
	public static BelnonixUtil _interface;
	
	/// <summary>
	/// Target for the getBelnonixCallBack and getBuyResult messages; when it is left empty,
	/// purchase replies are only logged.
	/// </summary>
	public GameObject buyCallBackGameObject;
	/// <summary>
	/// Binds userActions to a native function linked into the player itself under the __Internal
	/// name.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void userActions (UnityEngine.Object valueData);
	public string UnityAdsGameId = "";
	void Start (){
		_interface = gameObject.GetComponent<BelnonixUtil>();
	}
	
	/// <summary>
	/// strValue defaults to "0" and is sent as info; MODE_GAME_CENTER_SUBMIT with "31000" on an
	/// object named Util yields {"eventcode":"GoogleSbLeader","info":"31000","to_group":"Util"}.
	/// </summary>
	public void addAdEvent (AdEvent adevent, string strValue ="0") {
		string eventcode = "";		
		string info = strValue;
		switch (adevent){
		case AdEvent.MODE_ADS_FULL:
			eventcode = admobICode;			
			break;
		case AdEvent.MODE_ADS_BANNER_SHOW:
			eventcode = admobBCode;
			break;
		case AdEvent.MODE_ADS_BANNER_HIDE:
			eventcode = hideAdmobBCode;
			break;
		case AdEvent.MODE_ADS_EXIT:
			eventcode = exitCode;
			break;
		case AdEvent.MODE_ADS_FIRST:
			eventcode = fullCode;			
			break;
		case AdEvent.MODE_GAME_CENTER_SHOW_ALL:
			eventcode = leaderCode;
			break;
		case AdEvent.MODE_GAME_CENTER_SUBMIT:
			eventcode = sbLeaderCode;						
			info = strValue;
			break;
		case AdEvent.MODE_ADS_RATE:
			eventcode = ratingCode;
			break;
		case AdEvent.MODE_ADS_MORE:
			eventcode = moreCode;
			break;
		case AdEvent.MODE_GAME_DIALOG_RATE:			
			eventcode = starShowCode;
			break;
		case AdEvent.MODE_ADS_VIDEO:			
			eventcode = adsVideo;			
			break;
		case AdEvent.MODE_GAME_SHARE:			
			eventcode = shareGame;			
			break;
		case AdEvent.MODE_ADS_FREE_GOLD:			
			eventcode = freeGold;			
			break;
		// A value outside the enum leaves eventcode empty, but the message is still sent.
		default :
			break;
		}		
		
		string valueData = "{"+ string.Format("\"eventcode\":\"{0}\",\"info\":\"{1}\",\"to_group\":\"{2}\"",eventcode, info, gameObject.name)+"}";		
		
		SendMessage(valueData);
	}
	
	/// <summary>
	/// buyId goes into info; the keys come in a different order than in addAdEvent, which does not
	/// matter to a JSON reader.
	/// </summary>
	public void addBuyEvent(int buyId){		
		try{			
			string valueData = "{"+ string.Format("\"eventcode\":\"buyGoods\",\"to_group\":\"{0}\",\"info\":\"{1}\"",gameObject.name,buyId)+"}";
			SendMessage(valueData);
		}catch(Exception e){
			Debug.Log(e);
		}		
	}
	
	/// <summary>
	/// Has the same name and signature as Component.SendMessage, so calls through a BelnonixUtil
	/// reference run this method; any exception, including one from running off Android, is caught
	/// and logged.
	/// </summary>
	public void SendMessage(string valueData){
		try{			
			using(AndroidJavaClass jc = new AndroidJavaClass("com.gamelibs.util.GameUtil")) {
				using(AndroidJavaObject currentGameActivity = jc.CallStatic<AndroidJavaObject>("instance")) {										
					currentGameActivity.Call("userActions",valueData);
				}
			}
		}catch (Exception e){
			Debug.Log(e);
		}
	}
	
	/// <summary>
	/// The reply string is passed on unchanged; text that is not valid JSON makes ToObject throw
	/// first, so nothing is forwarded.
	/// </summary>
	public void BelnonixCallBack(string callValue)	{
		JsonData getValue =JsonMapper.ToObject(callValue);
		// DontRequireReceiver stops Unity from reporting an error when no script on the target has
		// the method.
		if(buyCallBackGameObject){			
			buyCallBackGameObject.SendMessage("getBelnonixCallBack",callValue,SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// The reply must hold resultCode and sku; a resultCode of "1" is logged as success and any
	/// other value as failure, and the raw reply is forwarded in both cases.
	/// </summary>
	public void BuyCallBack(string callValue){		
		JsonData tempResultStr =JsonMapper.ToObject(callValue);
		string resultCode  = tempResultStr["resultCode"].ToString();
		string sku  = tempResultStr["sku"].ToString();
		
		if("1" == resultCode){
			Debug.Log("Buy Success.. sku -> "+ sku);
		}else{
			Debug.Log("Buy Fail.. sku -> "+ sku);
		}
		
		if(buyCallBackGameObject){			
			buyCallBackGameObject.SendMessage("getBuyResult", callValue, SendMessageOptions.DontRequireReceiver);
		}
	}
}
