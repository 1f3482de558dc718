using UnityEngine;

/// <summary>
/// The game's shared state. LoadInfo reads it from PlayerPrefs once a run of the game and saves
/// it; firstPlay, NameScreen, check_achievement_view and check_ads are not saved.
/// </summary>
public class MotoState {
	public static bool firstPlay = true;
	public static bool checkFirstPlay = true;
	public static bool check_sound = true;
	public static bool check_vibrate = true;
	public static string NameScreen = "Menu";
	public static int state_moto = 1;
	public static int state_coldWeapon = 1;
	public static int state_hotWeapon = 1;
	public static int[] stateDistance = new int[7];
	public static bool[] buyColdWeapon = new bool[4];
	public static bool[] buyHotWeapon = new bool[4];
	public static bool[] buyMoto = new bool[6];
	public static string sku_free_money = "1";
	public static int gold;
	public static int dola;
	public static int soluongkhien;
	public static bool itemNitro;
	public static bool itemBlood;
	public static int highScore;
	public static int distance;
	public static int nitro;
	public static int check_achievement_view;
	public static bool check_ads;
}
