/*
 * Measures how far the selected bike has moved along z since the scene started, raises
 * MotoState.distance and highScore when beaten, and shows the total score in the Diem label.
 */
using UnityEngine;

public class Score : MonoBehaviour {
	GameObject moto;
	public GameObject moto1;
	public GameObject moto2;
	public GameObject moto3;
	public GameObject moto4;
	public GameObject moto5;
	public GameObject moto6;
	float vitridau;
	float vitrisau;
	public int score;
	// Use this for initialization
	void Start () {
		if (MotoState.state_moto==1)
		moto=moto1;
		if (MotoState.state_moto==2)
		moto=moto2;
		if (MotoState.state_moto==3)
		moto=moto3;
		if (MotoState.state_moto==4)
		moto=moto4;
		if (MotoState.state_moto==5)
		moto=moto5;
		if (MotoState.state_moto==6)
		moto=moto6;
		// vitridau is the start z, and score is the whole units travelled from it; distance is not
		// updated on a first play or in GAME_GUIDE.
		vitridau=moto.transform.position.z;
	
	}
	
	// Update is called once per frame
	void Update () {
		vitrisau=moto.transform.position.z;
		score=(int)(vitrisau-vitridau);
		if (score>MotoState.distance && !MotoState.checkFirstPlay && GameOverScrip.state!=GameOverScrip.GAME_GUIDE){
			MotoState.distance=score;

		}

		// Displayed score is (distance + coin*100 + hit*100) * 50; e.g. 12 units, 3 coins and 1
		// hit give 412*50 = 20600, shown as 20,600.
		GameObject.Find ("Diem").GetComponent<dfLabel> ().Text=
			formatString((score+((CoinInfo)GameObject.Find("CoinInfo").GetComponent("CoinInfo")).coin*100+((CoinInfo)GameObject.Find("CoinInfo").GetComponent("CoinInfo")).hit*100)*50)
				;
		// highScore is only raised once the state is GAME_CATCH or GAME_OVER.
		if (GameOverScrip.state==GameOverScrip.GAME_CATCH || GameOverScrip.state==GameOverScrip.GAME_OVER) {
			if(MotoState.highScore<(score+((CoinInfo)GameObject.Find("CoinInfo").GetComponent("CoinInfo")).coin*100+((CoinInfo)GameObject.Find("CoinInfo").GetComponent("CoinInfo")).hit*100)*50){
				MotoState.highScore =(score+((CoinInfo)GameObject.Find("CoinInfo").GetComponent("CoinInfo")).coin*100+((CoinInfo)GameObject.Find("CoinInfo").GetComponent("CoinInfo")).hit*100)*50;
			}
		}
	}
	/// <summary>
	/// Reverses the digits, adding a comma after each third one unless it is the last digit, then
	/// reverses back: 1234567 gives 1,234,567 and 123 stays 123.
	/// </summary>
	public string formatString(int numb)
	{
		string str = string.Empty + numb;
		string str2 = string.Empty;
		
		int count = 0;
		for (int i = (str.Length - 1); i >= 0; i--)
		{
			count++;
			
			if (((count % 3) == 0) && (count != str.Length))
			{
				str2 = (str2 + str[i] + ",");
			}
			else
			{
				str2 += str[i];
			}
		}
		string str3 = string.Empty;
		for (int j = (str2.Length - 1); j >= 0; j--)
		{
			str3 += str2[j];
		}
		return str3;
	} 
}
