using UnityEngine;

/// <summary>
/// On the shop's list: hien is true while the list shows with no preview or top-up panel over it.
/// </summary>
public class ShopShowItem : MonoBehaviour {
	public static bool hien = true;
	// Use this for initialization
	void Start () {
		hien = true;
	}
}
