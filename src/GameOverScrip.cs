/*
 * Runs the game-over screen. Start reads distance, coins and hits, computes the final score and
 * reports it through BelnonixUtil. Update counts the shown score up, and OnGUI draws the panel and
 * its labels in a 480x800 virtual space. The static state and its phase constants are shared with
 * other scripts.
 */
using UnityEngine;

public class GameOverScrip : MonoBehaviour {
	
	/// <summary>
	/// Left at 0, which is also the starting value of state.
	/// </summary>
	public static int GAME_READY;
	public static int state;
	public static int GAME_PLAY = 1;
	public static int GAME_OVER = 2;
	public static int GAME_CATCH = 3;
	public static int GAME_GUIDE = 4;
	public Font myFont;
	public Texture2D khung;
	public static int score;
	public GameObject gui;
	
	private int somet;
	private int coin;
	private int kill;
	private float scoreView;
	private GUIStyle guiStyle;
	void OnGUI(){
		GUI.depth=2;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 480.0f, 
                                                                                  Screen.height / 800.0f, 
                                                                                  1));
		MyDraw(khung,240,400);
		
		guiStyle.fontSize=38;
		guiStyle.alignment = TextAnchor.MiddleCenter;
		guiStyle.normal.textColor=Color.yellow;
		GUI.Label(new Rect(225,240,10,10),FormatString((int)scoreView),guiStyle);		
		guiStyle.fontSize=32;
		guiStyle.normal.textColor=new Color32(0,255,255,255);		
		GUI.Label(new Rect(225,310,10,10),FormatString(MotoState.highScore),guiStyle);
		guiStyle.fontSize=18;
		guiStyle.alignment = TextAnchor.MiddleLeft;
		GUI.Label(new Rect(250,365,10,10),FormatString(somet)+"M",guiStyle);
		GUI.Label(new Rect(250,415,10,10),FormatString(((CoinInfo)GameObject.Find("CoinInfo").GetComponent("CoinInfo")).coin),guiStyle);
		GUI.Label(new Rect(250,465,10,10),"X"+FormatString(((CoinInfo)GameObject.Find("CoinInfo").GetComponent("CoinInfo")).hit),guiStyle);
		
	}
	
	private void MyDraw(Texture2D image, float x, float y){
		// Centres the 406x512 panel on (x, y); at (240, 400) its top-left corner is (37, 144).
		GUI.DrawTexture(new Rect(x-203,y-256,406,512),image);
	}
	// Use this for initialization
	void Start () {	
		guiStyle=new GUIStyle();
		guiStyle.font=myFont;
		somet=((Score)GameObject.Find("Diem").GetComponent("Score")).score;
		coin=((CoinInfo)GameObject.Find("CoinInfo").GetComponent("CoinInfo")).coin;
		kill=((CoinInfo)GameObject.Find("CoinInfo").GetComponent("CoinInfo")).hit;
		// Distance plus 100 per coin and 100 per hit, all times 50; a distance of 120 with 3 coins
		// and 2 hits gives (120+300+200)*50 = 31000.
		score=(((Score)GameObject.Find("Diem").GetComponent("Score")).score+((CoinInfo)GameObject.Find("CoinInfo").GetComponent("CoinInfo")).coin*100+((CoinInfo)GameObject.Find("CoinInfo").GetComponent("CoinInfo")).hit*100)*50;
		gui.GetComponent<dfSprite> ().RelativePosition = new Vector2 (-480, 0);
		BelnonixUtil._interface.addAdEvent(BelnonixUtil.AdEvent.MODE_ADS_BANNER_SHOW);
		BelnonixUtil._interface.addAdEvent(BelnonixUtil.AdEvent.MODE_ADS_FULL);
		BelnonixUtil._interface.addAdEvent(BelnonixUtil.AdEvent.MODE_GAME_CENTER_SUBMIT,string.Empty+score);
	}
	
	// Update is called once per frame
	void Update () {
		if(scoreView<score){
			// Rises by half the final score each second, so it reaches the total in about two
			// seconds and then snaps to it.
			scoreView+=Time.deltaTime*score/2f;
		}else{
			scoreView=score;
		}
	}
	/// <summary>
	/// Walks the digits backwards, adding a comma after every third one unless it is the last, then
	/// reverses the result; 1234567 builds "765,432,1" and returns "1,234,567".
	/// </summary>
	public string FormatString(int numb){
		string result=string.Empty+numb;
		string temp=string.Empty;
		int count=0;
		for(int i=result.Length-1;i>=0;i--){
			count++;
			if(count%3==0 && count!=result.Length){
				temp+=result[i]+",";
			}else{
				temp+=result[i];
			}
		}
		string temp1=string.Empty;
		for(int i=temp.Length-1;i>=0;i--){
			temp1+=temp[i];
		}		
		return temp1;
	}
}
