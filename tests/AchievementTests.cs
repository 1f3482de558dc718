/*
 * Checks the achievement screen with 1200 m already run. The 1000 m prize of 200 gold is paid only
 * once, however many times it is clicked. The payment lands after a delay. The taken state is
 * saved on the way back to the menu and is read again after a restart.
 */
using UnityEngine;
using Xunit;

public class AchievementTests
{
	[Fact]
	public void ReachedPrizesArePaidOnceAndStayTaken()
	{
		Run.Start();
		MotoState.distance = 1200;
		Run.Click("Bt_Achievement");
		Engine.Wait(1);
		Assert.NotNull(GameObject.Find("Achi1/Get"));
		Assert.NotNull(GameObject.Find("Achi2/Get"));
		// The 2000 m goal is not reached at 1200 m, so it shows progress (1200/2000) but no Get
		// button.
		Assert.Null(GameObject.Find("Achi3/Get"));
		Assert.Equal("Run 1000m 1000/1000 +200", Run.Find<dfLabel>("Achi2/Info").Text);
		Assert.Equal("Run 2000m 1200/2000 +400", Run.Find<dfLabel>("Achi3/Info").Text);

		Run.Click("Achi2/Get");
		Run.Click("Achi2/Get");
		Assert.Contains("click", Run.Find<AudioSource>("UI Camera").played);
		int fireworks = 0;
		foreach (Object o in Object.FindObjectsOfType(typeof(GameObject)))
			if (o.name == "Firework(Clone)") fireworks++;
		Assert.Equal(2, fireworks);
		// Gold is still 0 right after the clicks, so the prize is paid only after the wait that
		// follows.
		Assert.Equal(0, MotoState.gold);
		Engine.Wait(1);
		Assert.Equal(200, MotoState.gold);
		Assert.Null(GameObject.Find("Achi2/Get"));
		Assert.Equal(1, AchievementScrip.stateDistance[1]);

		Run.Said();
		Run.Key();
		Engine.Wait(1);
		Assert.Equal("Menu", Application.loadedLevelName);
		string said = Run.Said();
		Assert.Contains("SaveInfo 3", said);
		Assert.Contains(Run.Request("showAdmobI"), said);
		Assert.Equal(1, MotoState.stateDistance[1]);

		// Start(false) is used, so the test relies on what was saved when leaving for the menu.
		Run.Start(false);
		Run.Click("Bt_Achievement");
		Engine.Wait(1);
		Assert.Null(GameObject.Find("Achi2/Get"));
		Assert.NotNull(GameObject.Find("Achi1/Get"));
		Assert.Equal(200, MotoState.gold);
	}
}
