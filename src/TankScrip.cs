using UnityEngine;

/// <summary>
/// The container truck: slower than a taxi, and a crash into it takes all the bike's health.
/// </summary>
public class TankScrip : TaxiScrip {
	void Awake () {
		speed = 20;
		damage = 100;
	}
}
