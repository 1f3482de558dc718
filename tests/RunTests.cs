using UnityEngine;
using Xunit;

public class RunTests
{
	static Transform Bike => GameObject.Find("Motorcycle").transform;
	/// <summary>
	/// The bike travels along z, so forward speed is the z component of its velocity.
	/// </summary>
	static float Speed => Run.Find<Rigidbody>("Motorcycle").velocity.z;

	[Fact]
	public void TheBikeRunsAndTheHudFollowsIt()
	{
		Run.Open("gameplay");
		Assert.NotNull(GameObject.Find("bantay"));
		Assert.Null(GameObject.Find("thongbao"));
		Engine.Wait(3);
		Assert.Equal(60, Speed);
		// The score label is the whole z distance times 50 with thousands separators; for example,
		// z 180 gives "9,000".
		int score = (int)Bike.position.z;
		Assert.Equal((score * 50).ToString("#,0"), Run.Find<dfLabel>("Diem").Text);
		// The label reads 90 while the velocity is 60, so it does not show the raw velocity.
		Assert.Equal("90", Run.Find<dfLabel>("met").Text);
		Assert.Contains("needle (208,768 64x64) turned 96", Engine.Describe());
		Assert.Equal(1, Run.Find<dfSprite>("hp").FillAmount);
		// Distance stays 0 on a first play; the relaunch below shows it follows the position once
		// checkFirstPlay is false.
		Assert.Equal(0, MotoState.distance);

		Assert.Equal(1, MotoState.nitro);
		Assert.Equal(70, Run.Find<BikeControler>("Motorcycle").nitroPercent);
		Assert.Equal(0.56f, Run.Find<dfSprite>("nitro").FillAmount, 3);
		Assert.NotNull(GameObject.Find("NitroItem"));
		// Within three more seconds the NitroItem object is gone, but the nitro count stays at 1.
		Engine.Wait(3);
		Assert.Null(GameObject.Find("NitroItem"));
		Assert.Equal(1, MotoState.nitro);
		Run.Said();

		Run.Start();
		// Run.Start restores checkFirstPlay to its launch value, so it is cleared here before the
		// scene loads.
		MotoState.checkFirstPlay = false;
		Application.LoadLevel("gameplay");
		Engine.Wait(2);
		Assert.Null(GameObject.Find("bantay"));
		Assert.NotNull(GameObject.Find("thongbao"));
		Assert.Equal((int)Bike.position.z, MotoState.distance);
	}

	[Fact]
	public void NitroAndGunButtons()
	{
		Run.Open("gameplay");
		Engine.Wait(3);
		BikeControler bike = Run.Find<BikeControler>("Motorcycle");
		// Holding the button with OnMouseDown spends nitro: within a second the speed passes 90
		// and the percent falls from 70 to about 50.
		Run.Click("ButtonNitro", "OnMouseDown");
		Engine.Wait(1);
		Assert.True(Speed > 90);
		Assert.InRange(bike.nitroPercent, 45, 55);
		Assert.Equal(0.4f, Run.Find<dfSprite>("nitro").FillAmount, 1);
		Run.Click("ButtonNitro", "OnMouseUp");
		Engine.Wait(1);
		Assert.Equal(60, Speed);
		Assert.InRange(bike.nitroPercent, 45, 55);

		// The police car is placed 10 units behind the bike so that the shot reaches it.
		GameObject.Find("Police").transform.position = Bike.position + new Vector3(0, 0, -10);
		// This skips the short wait that Click adds, so the next checks catch the font size while
		// it is still changing.
		Engine.Control("ButtonGun", "OnMultiTouch");
		Engine.Wait(0.1f);
		Assert.Equal(1, Run.Find<CoinInfo>("CoinInfo").hit);
		Assert.InRange(Run.Find<GUIText>("EnemyInfo").fontSize, 19, 36);
		// A hit throws the police back to between 145 and 150 units behind the bike.
		Assert.InRange(GameObject.Find("Police").transform.position.z - Bike.position.z, -150, -145);
		Engine.Wait(1);
		Assert.Equal("1", Run.Find<GUIText>("EnemyInfo").text);
		Assert.Equal(18, Run.Find<GUIText>("EnemyInfo").fontSize);
		Run.Click("ButtonGun", "OnMouseDown");
		Assert.Equal(2, Run.Find<CoinInfo>("CoinInfo").hit);
		Run.Said();
	}

	[Fact]
	public void TrafficCrashesEndTheRun()
	{
		Run.Open("gameplay");
		Engine.Wait(8);
		Assert.Equal(0.5f, Run.Find<dfSprite>("hp").FillAmount);
		Assert.Equal(GameOverScrip.GAME_PLAY, GameOverScrip.state);
		Assert.Null(GameObject.Find("SaveMe"));
		// The gun keeps the police back until the bike meets the container truck.
		for (int i = 0; i < 3; i++)
		{
			// The loop fires three times, one shot every 15 seconds.
			Engine.Control("ButtonGun", "OnMouseDown");
			Engine.Wait(15);
		}
		Assert.Equal(GameOverScrip.GAME_OVER, GameOverScrip.state);
		Assert.Equal(0, Run.Find<dfSprite>("hp").FillAmount);
		Assert.NotNull(GameObject.Find("SaveMe"));
		Assert.False(MotoState.checkFirstPlay);
		Engine.Wait(4);
		Assert.Equal(0, Speed);
		// Four seconds after the game ends, the bike has stopped and the speed needle is no longer
		// drawn.
		Assert.DoesNotContain("needle (208,768 64x64) turned", Engine.Describe());
	}

	[Fact]
	public void ThePoliceCatchesTheBike()
	{
		Run.Open("gameplay");
		Engine.Wait(10);
		Assert.Equal(GameOverScrip.GAME_PLAY, GameOverScrip.state);
		Engine.Wait(15);
		// With no shots fired, the police reach the bike within 25 seconds.
		Assert.Equal(GameOverScrip.GAME_CATCH, GameOverScrip.state);
		Assert.NotNull(GameObject.Find("SaveMe"));
		Run.Said();
	}
}
