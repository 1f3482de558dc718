using UnityEngine;
using System.Collections;

/// <summary>
/// One achievement row: once MotoState.distance reaches target, its get button pays coin once.
/// stateDistance[index] is 1 once the row's prize is taken.
/// </summary>
public class AchievementScrip : MonoBehaviour {
	public static int[] stateDistance = new int[7];
	public int index;
	public float target;
	public int coin;
	public bool getAchi;
	// Use this for initialization
	void Start () {
		stateDistance[index] = MotoState.stateDistance[index];
		AchievementObject achievement = new AchievementObject(index, gameObject.name, "Run " + target + "m", MotoState.distance, target, coin, stateDistance[index] == 1);
		GetComponentInChildren<dfLabel>().Text = achievement.info + " " + achievement.process + "/" + achievement.target + " +" + achievement.coin;
		GetComponentInChildren<AchiButtonGet>().gameObject.SetActive(achievement.complete && !achievement.getPrize);
	}
	/// <summary>
	/// The coins fly from toado for a moment, then the prize is paid.
	/// </summary>
	public IEnumerator AddAchi(Vector2 toado){
		yield return new WaitForSeconds(0.5f);
		if(getAchi){
			MotoState.gold += coin;
			stateDistance[index] = 1;
			GetComponentInChildren<AchiButtonGet>().gameObject.SetActive(false);
			getAchi = false;
		}
	}
}
