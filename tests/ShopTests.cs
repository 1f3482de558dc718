/*
 * Xunit tests of the bike selection screen (ShowR), the item shop and the weapon shop. Each test
 * starts with Run.Start or Run.Open and drives the screens with Run.Click on named controls,
 * Run.Tap at screen points and Run.Key for Escape. Before a purchase the tests set MotoState.gold
 * or dola directly, then check the balances, the bought flags, the equipped indexes and the button
 * sprite names. Saving is checked by relaunching with Run.Start(false), which resets the statics
 * but keeps the saved keys.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
	[Fact]
	public void BikeSelectionCyclesTheBikesAndBuysThem()
	{
		Run.Start();
		Run.Click("Bt_play");
		Engine.Wait(2);
		Assert.Equal("ShowR", Application.loadedLevelName);
		// A tap on the right half at (430, 400) moves to the next bike and waits one second for it
		// to slide to the centre.
		Run.Tap(430, 400, 1);
		Assert.Equal(2, MotoState.state_moto);
		Assert.InRange(GameObject.Find("moto2").transform.position.x, -0.5f, 0.5f);
		Assert.Null(GameObject.Find("moto1"));
		Run.Tap(430, 400, 1);
		Run.Tap(430, 400, 1);
		// Two more right taps go from 2 to 3 and then wrap back to 1.
		Assert.Equal(1, MotoState.state_moto);
		// A tap on the left half steps back, and from bike 1 it wraps to bike 3.
		Run.Tap(50, 400, 1);
		Assert.Equal(3, MotoState.state_moto);
		Transform moto3 = GameObject.Find("moto3").transform;
		Assert.InRange(moto3.position.x, -0.5f, 0.5f);
		Assert.True(moto3.rotation.eulerAngles.y > 0);

		Run.Click("Muatien");
		// buyMoto is indexed by state_moto minus one: bike 3 sets buyMoto[2] and bike 1 sets
		// buyMoto[0].
		Assert.True(MotoState.buyMoto[2]);
		Assert.Null(GameObject.Find("Muavang"));
		Run.Tap(430, 400, 1);
		Assert.NotNull(GameObject.Find("Muavang"));
		Run.Click("Muavang");
		Assert.True(MotoState.buyMoto[0]);
		Assert.False(MotoState.buyMoto[1]);
		Run.Said();
	}

	[Fact]
	public void BikeSelectionLeadsToEachScreenAndBack()
	{
		Run.Open("ShowR");
		// Taps along the bottom row at y 750: the middle opens Achievement, the right opens
		// gameplay and the left opens Menu.
		Run.Tap(240, 750, 1);
		Assert.Equal("Achievement", Application.loadedLevelName);
		Run.Key();
		Engine.Wait(2);
		Assert.Equal("ShowR", Application.loadedLevelName);
		Run.Said();
		// A second Escape leaves ShowR for Menu, and along the way the game prints SaveInfo 1 and
		// the showAdmobI request.
		Run.Key();
		Engine.Wait(1);
		Assert.Equal("Menu", Application.loadedLevelName);
		string said = Run.Said();
		Assert.Contains("SaveInfo 1", said);
		Assert.Contains(Run.Request("showAdmobI"), said);

		// Each Open relaunches the game, so each button at the bottom starts from a freshly loaded
		// ShowR.
		Run.Open("ShowR");
		Run.Tap(430, 750, 1);
		Assert.Equal("gameplay", Application.loadedLevelName);
		Run.Open("ShowR");
		Run.Tap(50, 750, 1);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ItemShopChargesAndOpensTheTopUpPanelOnAShortfall()
	{
		Run.Open("Shop");
		MotoState.dola = 20;
		MotoState.gold = 1300;
		Run.Click("BuyShieldDola");
		Run.Click("BuyShieldGold");
		// The shield costs 20 dola or 800 gold, so the balances go from 20 to 0 dola and from 1300
		// to 500 gold.
		Assert.Equal(2, MotoState.soluongkhien);
		Assert.Equal(0, MotoState.dola);
		Assert.Equal(500, MotoState.gold);
		Assert.Equal("x 2", Run.Find<dfLabel>("Soluongkhien").Text);

		Run.Click("BuyNitroGold");
		Assert.True(MotoState.itemNitro);
		// Nitro costs the remaining 500 gold.
		Assert.Equal(0, MotoState.gold);
		Assert.Equal("nut-equip", Run.Find<dfSprite>("Item1/Equiped").SpriteName);
		// Once nitro is owned, its dola button no longer answers OnClick.
		Assert.False(Engine.Control("BuyNitroDola", "OnClick"));

		// With 0 dola the purchase fails; itemIAB is set to 1, nen is raised to ZOrder 9 and the
		// ItemIAB panel to 10, above it.
		Run.Click("BuyBloodDola");
		Assert.False(MotoState.itemBlood);
		Assert.Equal(9, Run.Find<dfSprite>("nen").ZOrder);
		Assert.Equal(10, Run.Find<dfPanel>("ItemIAB").ZOrder);
		Assert.Equal(1, ButtonShowShop.itemIAB);
		// Escape closes only this panel and resets both ZOrder and itemIAB, so the scene stays on
		// Shop.
		Run.Key();
		Assert.Equal(0, Run.Find<dfSprite>("nen").ZOrder);
		Assert.Equal(0, ButtonShowShop.itemIAB);
		Assert.Equal("Shop", Application.loadedLevelName);

		Run.Said();
		Run.Click("FreeCoin");
		Assert.Contains(Run.Request("freeGold"), Run.Said());
		Run.Click("Bt_go");
		Engine.Wait(2);
		Assert.Equal("gameplay", Application.loadedLevelName);
		Assert.Contains("SaveInfo 2", Run.Said());
		// Start(false) keeps the saved keys, so nitro and the two shields come back from the save,
		// and the nitro gold button is no longer created.
		Run.Start(false);
		Assert.True(MotoState.itemNitro);
		Assert.Equal(2, MotoState.soluongkhien);
		Application.LoadLevel("Shop");
		Engine.Wait(0.2f);
		Assert.Null(GameObject.Find("BuyNitroGold"));
		Assert.NotNull(GameObject.Find("BuyBloodGold"));
	}

	[Fact]
	public void ShopLeadsToEachScreenAndBack()
	{
		Run.Open("Shop");
		Run.Click("Bt_achievement");
		Engine.Wait(1);
		Assert.Equal("Achievement", Application.loadedLevelName);
		// Escape from Achievement goes back to Shop because the test came from there.
		Run.Key();
		Engine.Wait(1);
		Assert.Equal("Shop", Application.loadedLevelName);
		Run.Click("Bt_back");
		Engine.Wait(2);
		Assert.Equal("ShowR", Application.loadedLevelName);
		// Bt_back goes to ShowR through the Loading scene, which prints the "-- scene Loading"
		// line.
		Assert.Contains("-- scene Loading", Run.Said());
	}

	[Fact]
	public void WeaponsAreBoughtAndEquippedFromTheList()
	{
		Run.Open("Shop");
		MotoState.gold = 5000;
		Run.Click("cold2/Muavang");
		Assert.Equal(0, MotoState.gold);
		// buyColdWeapon is indexed from 0 while state_coldWeapon counts from 1: weapon cold2 is
		// entry 1 and state 2.
		Assert.True(MotoState.buyColdWeapon[1]);
		Assert.Equal(2, MotoState.state_coldWeapon);
		Assert.Equal("nut-equip", Run.Find<dfSprite>("cold2/Equip").SpriteName);
		Assert.Null(GameObject.Find("cold2/Muavang"));

		Run.Click("cold1/Muatien");
		Assert.Equal(1, MotoState.state_coldWeapon);
		Assert.Equal("nut-equip", Run.Find<dfSprite>("cold1/Equip").SpriteName);
		// Equipping one weapon switches the other one's sprite back to nut-equip-white.
		Assert.Equal("nut-equip-white", Run.Find<dfSprite>("cold2/Equip").SpriteName);
		Run.Click("cold2/Equip");
		Assert.Equal(2, MotoState.state_coldWeapon);

		Run.Said();
		Run.Click("hot4/Muatien");
		Assert.False(MotoState.buyHotWeapon[3]);
		// When the weapon cannot be paid for, nothing is bought and the freeGold request is
		// printed.
		Assert.Contains(Run.Request("freeGold"), Run.Said());

		Run.Click("hot4/Show");
		MotoState.dola = 500;
		Run.Click("hot4/Muatien");
		// While the hot4 preview is open, the list button leaves the 500 dola untouched.
		Assert.Equal(500, MotoState.dola);
	}

	[Fact]
	public void WeaponPreviewShowsThePricesBuysAndEquips()
	{
		Run.Open("Shop");
		Run.Click("hot2/Show");
		// ButtonShowShop.index 6 and hien false mark the preview as open; hot2 shows its prices,
		// 7,000 gold and 300 dola, and its BigGun2 model.
		Assert.Equal(6, ButtonShowShop.index);
		Assert.False(ShopShowItem.hien);
		Assert.Equal("7,000", Run.Find<dfLabel>("GiavangShow").Text);
		Assert.Equal("300", Run.Find<dfLabel>("GiatienShow").Text);
		Assert.NotNull(GameObject.Find("BigGun2"));
		// EquipShow stays hidden until the previewed weapon is owned.
		Assert.Null(GameObject.Find("EquipShow"));

		MotoState.gold = 7000;
		Run.Click("MuavangShow");
		Assert.Equal(0, MotoState.gold);
		Assert.True(MotoState.buyHotWeapon[1]);
		Assert.Equal(2, MotoState.state_hotWeapon);
		Assert.Equal("nut-equip", Run.Find<dfSprite>("hot2/Equip").SpriteName);
		// Buying from the preview also updates the list's hot2 row and removes the gold button
		// from the preview.
		Assert.Null(GameObject.Find("MuavangShow"));

		Run.Key();
		Assert.Null(GameObject.Find("View"));
		// Escape closes the preview and sets hien back to true.
		Assert.True(ShopShowItem.hien);
		Run.Click("hot1/Show");
		Assert.NotNull(GameObject.Find("MuatienShow"));
		Assert.Null(GameObject.Find("BigGun2"));
		Run.Click("MuatienShow");
		Run.Click("EquipShow");
		Run.Click("Close");
		Run.Click("hot2/Show");
		Run.Click("EquipShow");
		// After hot1 is bought and equipped, equipping hot2 from its preview again sets state 2.
		Assert.Equal(2, MotoState.state_hotWeapon);

		Run.Click("Close");
		Run.Click("cold4/Show");
		Run.Click("MuatienShow");
		Assert.Null(GameObject.Find("View"));
		// A dola shortfall here closes the preview and raises nen to ZOrder 9 for the top-up
		// panel.
		Assert.Equal(9, Run.Find<dfSprite>("nen").ZOrder);
		Run.Key();
		// The first Escape closes the top-up panel; the second leaves the shop for ShowR and
		// saves.
		Run.Key();
		Engine.Wait(2);
		Assert.Equal("ShowR", Application.loadedLevelName);
		Assert.Contains("SaveInfo 2", Run.Said());

		Run.Start(false);
		Application.LoadLevel("Shop");
		Engine.Wait(0.2f);
		// After the relaunch, the saved hot2 purchase and equip are restored, so its list row
		// shows equipped with no buy button.
		Assert.Equal(2, MotoState.state_hotWeapon);
		Assert.Equal("nut-equip", Run.Find<dfSprite>("hot2/Equip").SpriteName);
		Assert.Null(GameObject.Find("hot2/Muavang"));
	}
}
