/*
 * Drives the main menu through its buttons, the Escape key and purchase callbacks. It checks
 * sounds, ad and platform requests, the settings panel, scene changes, and that gold, dola and
 * settings survive a restart. Each test calls Run.Start() first. Run.Start(false) is used later in
 * a test to check that state written by SaveInfo is read back.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartReadsTheSavedStateAndFadesToTheMenu()
	{
		Run.Start();
		Assert.Equal("Menu", Application.loadedLevelName);
		string said = Run.Said();
		Assert.Contains("-- scene Loading", said);
		Assert.Contains(Run.Request("hideAdmobB"), said);
		Assert.Contains(Run.Request("showFull"), said);
		Assert.True(Run.Find<AudioSource>("UI Camera").isPlaying);

		// The gold is saved with SaveInfo(5) before the restart, so the 1234 read afterwards comes
		// from the save.
		MotoState.gold = 1234;
		LoadInfo.SaveInfo(5);
		Run.Start(false);
		Assert.Equal(1234, MotoState.gold);
		Assert.Contains(Run.Request("showFull"), Run.Said());
	}

	[Fact]
	public void SettingsPanelOpensClosesAndItsChoicesAreSaved()
	{
		Run.Start();
		Run.Click("Bt_setting");
		Engine.Wait(1);
		// An open panel shows as "nen" at ZOrder 1 and Bg_setting slid in to x 40. When closed
		// they are back at 0 and (-572, 109).
		Assert.Equal(1, Run.Find<dfSprite>("nen").ZOrder);
		Assert.Equal(40, Run.Find<dfSprite>("Bg_setting").RelativePosition.x);
		Run.Click("bt_sound");
		Run.Click("bt_vibrate");
		Assert.Equal("nut-off", Run.Find<dfSprite>("bt_sound").SpriteName);
		Assert.Equal("nut-off", Run.Find<dfSprite>("bt_vibrate").SpriteName);
		Assert.False(Run.Find<AudioSource>("UI Camera").isPlaying);
		// Vibration was switched off just before, so clicking bt_vibrate must not vibrate.
		Assert.DoesNotContain("Handheld.Vibrate", Run.Said());

		Run.Key();
		Assert.Equal(0, Run.Find<dfSprite>("nen").ZOrder);
		Assert.Equal(new Vector3(-572, 109, 0), Run.Find<dfSprite>("Bg_setting").RelativePosition);
		// With the panel open, Escape closes it instead of asking to exit, which happens at 768.
		Assert.DoesNotContain("showExit", Run.Said());

		Run.Start(false);
		Assert.False(MotoState.check_sound);
		Assert.False(MotoState.check_vibrate);
		Assert.Equal("nut-off", Run.Find<dfSprite>("bt_sound").SpriteName);
		// Vibration is off after the restart, so this click turns it back on and vibrates.
		Run.Click("bt_vibrate");
		Assert.Contains("Handheld.Vibrate", Run.Said());
	}

	[Fact]
	public void SettingsButtonIsIgnoredWhileThePanelIsOpen()
	{
		Run.Start();
		Run.Click("Bt_setting");
		Engine.Wait(1);
		// The panel is moved by hand, so a second Bt_setting click that slid it again would change
		// x away from 7.
		Run.Find<dfSprite>("Bg_setting").RelativePosition = new Vector3(7, 7, 0);
		Run.Click("Bt_setting");
		Engine.Wait(1);
		Assert.Equal(7, Run.Find<dfSprite>("Bg_setting").RelativePosition.x);
		Run.Click("bt_oksetting");
		Assert.Equal(-572, Run.Find<dfSprite>("Bg_setting").RelativePosition.x);
		Assert.Equal(0, Run.Find<dfSprite>("nen").ZOrder);
	}

	[Fact]
	public void MenuButtonsSendTheirRequestsAndLeadOn()
	{
		Run.Start();
		Run.Said();
		Run.Click("Bt_moregame");
		Run.Click("Bt_info");
		Run.Click("Bt_facebook");
		Run.Key();
		string said = Run.Said();
		Assert.Contains("GameUtil.userActions {\"eventcode\":\"More\",\"info\":\"0\",\"to_group\":\"BelnonixUtil\"}", said);
		Assert.Contains(Run.Request("shareGame"), said);
		Assert.Contains(Run.Request("GoogleJia"), said);
		Assert.Contains(Run.Request("showExit"), said);

		// Play goes through the Loading scene before ShowR is reached.
		Run.Click("Bt_play");
		Engine.Wait(2);
		Assert.Equal("ShowR", Application.loadedLevelName);
		Assert.Contains("-- scene Loading", Run.Said());

		Run.Start();
		Run.Click("Bt_Achievement");
		Engine.Wait(1);
		Assert.Equal("Achievement", Application.loadedLevelName);
		Assert.Equal(1, MotoState.check_achievement_view);
	}

	[Fact]
	public void PurchaseResultsReachBackScrip()
	{
		Run.Start();
		Run.Said();
		// A purchase that is not answered with a result code of 1 only logs the failure and leaves
		// gold at 0.
		BelnonixUtil._interface.addBuyEvent(1);
		string said = Run.Said();
		Assert.Contains(Run.Request("buyGoods"), said);
		Assert.Contains("Buy Fail.. sku -> 1", said);
		Assert.Equal(0, MotoState.gold);

		BelnonixUtil._interface.BuyCallBack("{\"resultCode\":\"1\",\"sku\":\"" + MotoState.sku_free_money + "\",\"gold\":\"500\",\"dola\":\"20\"}");
		Assert.Equal(500, MotoState.gold);
		Assert.Equal(20, MotoState.dola);
		Assert.Contains("SaveInfo 6", Run.Said());
		Assert.Contains("coin", Run.Find<AudioSource>("UI Camera").played);

		// This answer has no dola, so dola stays 20 while gold adds up: 500 + 100 = 600.
		BelnonixUtil._interface.BuyCallBack("{\"resultCode\":\"1\",\"sku\":\"" + MotoState.sku_free_money + "\",\"gold\":\"100\"}");
		Assert.Equal(600, MotoState.gold);
		Assert.Equal(20, MotoState.dola);
		BelnonixUtil._interface.BelnonixCallBack("{\"resultCode\":\"1\"}");
		Run.Said();
		Run.Start(false);
		Assert.Equal(600, MotoState.gold);
	}
}
