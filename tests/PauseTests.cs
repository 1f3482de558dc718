/*
 * Plays the gameplay scene to test pausing, reviving and the game-over screen. Pausing is tried
 * with the ButtonPause control, the Escape key and taps on the drawn menus. EndRun lets a run
 * after the first play go on for 2 s, then puts the police car on the bike. It then waits either
 * 0.5 s, which leaves the catch state with its revive offer, or 6 s, long enough for the game-over
 * screen. Each test ends by reading the output, so the next one starts clean.
 */
using UnityEngine;
using Xunit;

public class PauseTests
{
	/// <summary>A run after the first one, ended by the police car catching up with the bike.</summary>
	static void EndRun(bool gameOver)
	{
		Run.Open("gameplay");
		MotoState.checkFirstPlay = false;
		Engine.Wait(2);
		GameObject.Find("Police").transform.position = GameObject.Find("Motorcycle").transform.position;
		Engine.Wait(gameOver ? 6 : 0.5f);
	}

	[Fact]
	public void PauseResumeAndLeaveForTheMenu()
	{
		Run.Open("gameplay");
		// During the first play the pause button does nothing, so timeScale stays 1 until
		// checkFirstPlay is cleared.
		Run.Click("ButtonPause");
		Assert.Equal(1, Time.timeScale);
		MotoState.checkFirstPlay = false;
		Run.Said();
		Run.Click("ButtonPause");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Run.Find<PauseScrip>("PauseControl").state);
		Assert.Contains(Run.Request("showAdmobB"), Run.Said());
		// A tap away from the pause menu's buttons leaves the game paused.
		Run.Tap(10, 10);
		Assert.Equal(0, Time.timeScale);
		Run.Key();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Run.Find<PauseScrip>("PauseControl").state);
		Assert.Contains(Run.Request("hideAdmobB"), Run.Said());
		Assert.Null(GameObject.Find("PauseMenu"));

		Run.Key();
		Assert.NotNull(GameObject.Find("PauseMenu"));
		// Escape paused the game again just before. A tap at (200, 325) on the pause menu resumes
		// it.
		Run.Tap(200, 325);
		Assert.Equal(1, Time.timeScale);
		Run.Key();
		// A tap at (200, 425) opens the ask menu (state 2). The same spot then goes back to state
		// 1 and opens it again, before (200, 325) confirms and leads to the menu with time running
		// again.
		Run.Tap(200, 425);
		Assert.Equal(2, Run.Find<PauseScrip>("PauseControl").state);
		Assert.NotNull(GameObject.Find("AskMenu"));
		Run.Tap(200, 425);
		Assert.Equal(1, Run.Find<PauseScrip>("PauseControl").state);
		Run.Tap(200, 425);
		Run.Said();
		Run.Tap(200, 325);
		Engine.Wait(1);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		string said = Run.Said();
		Assert.Contains("SaveInfo 4", said);
		Assert.Contains(Run.Request("showAdmobI"), said);
	}

	[Fact]
	public void ReviveCostsDolaAndDoublesAndResetsTheRoad()
	{
		EndRun(false);
		Assert.Equal(GameOverScrip.GAME_CATCH, GameOverScrip.state);
		Assert.Equal("10", Run.Find<dfLabel>("Cost").Text);
		Assert.InRange(Run.Find<dfSprite>("Time").FillAmount, 0.8f, 0.95f);
		// With no dola the revive costs 10 and cannot be paid, so the button asks for free gold
		// and the SaveMe panel stays.
		Run.Click("ButtonSave");
		Assert.Contains(Run.Request("freeGold"), Run.Said());
		Assert.NotNull(GameObject.Find("SaveMe"));

		// With 15 dola the revive leaves 15 - 10 = 5. It refills hp to 100, puts the police about
		// 145 behind the bike, and puts a taxi and a container about 200 ahead.
		MotoState.dola = 15;
		Run.Find<BikeControler>("Motorcycle").hp = 20;
		Run.Click("ButtonSave");
		float bike = GameObject.Find("Motorcycle").transform.position.z;
		Assert.Equal(5, MotoState.dola);
		Assert.Equal(GameOverScrip.GAME_PLAY, GameOverScrip.state);
		Assert.Null(GameObject.Find("SaveMe"));
		Assert.Equal(100, Run.Find<BikeControler>("Motorcycle").hp);
		Assert.InRange(GameObject.Find("Police").transform.position.z - bike, -150, -140);
		Assert.InRange(GameObject.Find("Taxi(Clone)").transform.position.z - bike, 195, 205);
		Assert.InRange(GameObject.Find("Container(Clone)").transform.position.z - bike, 195, 205);
		Engine.Wait(5);
		Assert.Null(GameObject.Find("GameOver"));

		GameObject.Find("Police").transform.position = GameObject.Find("Motorcycle").transform.position;
		Engine.Wait(1);
		// The second catch doubles the cost to 20. With only 5 dola the click pays nothing, and
		// after 3.5 s the panel has slid to -400 and the game-over screen shows.
		Assert.Equal("20", Run.Find<dfLabel>("Cost").Text);
		Run.Click("ButtonSave");
		Assert.Equal(5, MotoState.dola);
		Engine.Wait(3.5f);
		Assert.Equal(-400, Run.Find<dfPanel>("SaveMe").RelativePosition.x);
		Assert.NotNull(GameObject.Find("GameOver"));
		Run.Said();
	}

	[Fact]
	public void GameOverCountsTheScoreUpAndSendsIt()
	{
		EndRun(false);
		// A hit of 2 makes the screen draw "X2". The expected score is (Diem's score + 200) * 50;
		// for example, a score of 100 gives 15000, which also becomes the high score.
		Run.Find<CoinInfo>("CoinInfo").hit = 2;
		Engine.Wait(4);
		GameOverScrip over = Run.Find<GameOverScrip>("GameOver");
		Assert.Equal("1,234,567", over.FormatString(1234567));
		Assert.Equal("123", over.FormatString(123));
		int score = (Run.Find<Score>("Diem").score + 200) * 50;
		Assert.Equal(score, GameOverScrip.score);
		Assert.Equal(score, MotoState.highScore);
		Assert.Equal(-480, Run.Find<dfSprite>("HUD").RelativePosition.x);
		string said = Run.Said();
		Assert.Contains(Run.Request("showAdmobB"), said);
		Assert.Contains(Run.Request("showAdmobI"), said);
		Assert.Contains("{\"eventcode\":\"GoogleSbLeader\",\"info\":\"" + score + "\"", said);
		Engine.Wait(0.5f);
		// The score label is not drawn yet 0.5 s after the four-second wait; it appears only after
		// the further 2 s.
		Assert.DoesNotContain("drawn label \"" + over.FormatString(score) + "\" (225,240", Engine.Describe());
		Engine.Wait(2);
		Assert.Contains("drawn label \"" + over.FormatString(score) + "\" (225,240", Engine.Describe());
		Assert.Contains("drawn label \"X2\"", Engine.Describe());

		// The lower rows of buttons: y 655 has buttons at x 240 and 380, and y 725 at x 100, 240
		// and 380. This test expects the taps at (240, 655), (380, 655) and (100, 725) to send the
		// GoogleJia, shareGame and Rating requests. The taps at (240, 725) and (380, 725) switch
		// sound and vibration.
		Run.Tap(240, 655);
		Run.Tap(380, 655);
		Run.Tap(100, 725);
		said = Run.Said();
		Assert.Contains(Run.Request("GoogleJia"), said);
		Assert.Contains(Run.Request("shareGame"), said);
		Assert.Contains(Run.Request("Rating"), said);
		Run.Tap(240, 725);
		Run.Tap(380, 725);
		Assert.False(MotoState.check_sound);
		Assert.False(MotoState.check_vibrate);
		Assert.Contains("drawn button music_off", Engine.Describe());
		Assert.Contains("SaveInfo 5", Run.Said());
		// A second tap on the sound button turns music back on, and the drawn button changes to
		// match.
		Run.Tap(240, 725);
		Assert.True(MotoState.check_sound);
		Assert.Contains("drawn button music_on", Engine.Describe());
	}

	/// <summary>
	/// Each row is a tap on a game-over button and the scene it should load within 2 s. The first
	/// two both restart gameplay.
	/// </summary>
	[Theory]
	[InlineData(100, 585, "gameplay")]
	[InlineData(240, 585, "gameplay")]
	[InlineData(380, 585, "Menu")]
	[InlineData(100, 655, "Shop")]
	public void GameOverButtonsLeadOn(float x, float y, string scene)
	{
		EndRun(true);
		Run.Tap(x, y);
		Engine.Wait(2);
		Assert.Equal(scene, Application.loadedLevelName);
		Run.Said();
	}
}
