using UnityEngine;

/// <summary>
/// The "Loading" scene: reads the saved state once in each run of the game, then leads to the
/// screen named by MotoState.NameScreen.
/// </summary>
public class LoadInfo : MonoBehaviour {
	private static bool loaded;
	// Use this for initialization
	void Start () {
		if(!loaded){
			loaded = true;
			Info(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// AutoFade ignores the call while the fade that brought this scene still runs, so it is
		// asked again each frame until it takes it.
		AutoFade.LoadLevel(MotoState.NameScreen, 0.5f, 0.5f, Color.black);
	}
	/// <summary>
	/// code names the screen that saves: 1 ShowR, 2 Shop, 3 Achievement, 4 gameplay, 5 settings,
	/// 6 a purchase.
	/// </summary>
	public static void SaveInfo(int code){
		Info(true);
		PlayerPrefs.Save();
		Debug.Log("SaveInfo " + code);
	}
	/// <summary>
	/// Writes each saved field, or reads it back, keeping MotoState's own value for a missing key.
	/// </summary>
	private static void Info(bool save){
		MotoState.checkFirstPlay = Bool("checkFirstPlay", MotoState.checkFirstPlay, save);
		MotoState.check_sound = Bool("check_sound", MotoState.check_sound, save);
		MotoState.check_vibrate = Bool("check_vibrate", MotoState.check_vibrate, save);
		MotoState.state_moto = Int("state_moto", MotoState.state_moto, save);
		MotoState.state_coldWeapon = Int("state_coldWeapon", MotoState.state_coldWeapon, save);
		MotoState.state_hotWeapon = Int("state_hotWeapon", MotoState.state_hotWeapon, save);
		for(int i=0;i<7;i++)
			MotoState.stateDistance[i] = Int("stateDistance"+i, MotoState.stateDistance[i], save);
		for(int i=0;i<4;i++){
			MotoState.buyColdWeapon[i] = Bool("buyColdWeapon"+i, MotoState.buyColdWeapon[i], save);
			MotoState.buyHotWeapon[i] = Bool("buyHotWeapon"+i, MotoState.buyHotWeapon[i], save);
		}
		for(int i=0;i<6;i++)
			MotoState.buyMoto[i] = Bool("buyMoto"+i, MotoState.buyMoto[i], save);
		if(save){
			PlayerPrefs.SetString("sku_free_money", MotoState.sku_free_money);
		}else{
			MotoState.sku_free_money = PlayerPrefs.GetString("sku_free_money", MotoState.sku_free_money);
		}
		MotoState.gold = Int("gold", MotoState.gold, save);
		MotoState.dola = Int("dola", MotoState.dola, save);
		MotoState.soluongkhien = Int("soluongkhien", MotoState.soluongkhien, save);
		MotoState.itemNitro = Bool("itemNitro", MotoState.itemNitro, save);
		MotoState.itemBlood = Bool("itemBlood", MotoState.itemBlood, save);
		MotoState.highScore = Int("highScore", MotoState.highScore, save);
		MotoState.distance = Int("distance", MotoState.distance, save);
		MotoState.nitro = Int("nitro", MotoState.nitro, save);
	}
	private static int Int(string key, int value, bool save){
		if(save){
			PlayerPrefs.SetInt(key, value);
			return value;
		}
		return PlayerPrefs.GetInt(key, value);
	}
	private static bool Bool(string key, bool value, bool save){
		return Int(key, value ? 1 : 0, save) == 1;
	}
}
