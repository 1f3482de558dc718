// The engine's part of the game: the scenes that Unity would load from the game's scene files, built
// here in code (no scene file is written). Each holds only the objects that the scripts look up by
// name or through their public fields, with the real scripts of src/ on them; textures and sounds
// are blank placeholders.
using System.Globalization;
using UnityEngine;

/// <summary>
/// Builds each scene in code: Register maps six scene names to builder methods, and each builder
/// creates the objects that the game's scripts later find by name or receive through their public
/// fields. Every builder starts with Common, which adds the util and back objects and, except in
/// Loading, a camera that carries the sound. The small helpers create a named object, optionally
/// parent it, and attach one control or script. Object names are part of the contract, because
/// ButtonShowShop, InfoMotor, PoliceScrip, TaxiScrip and others find or parse objects by name.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// The keys must match exactly the names passed to LoadLevel, AutoFade and
		// MotoState.NameScreen, including the lower-case "gameplay". Register must run before the
		// first LoadLevel, as Program does.
		Engine.Scenes["Loading"] = Loading;
		Engine.Scenes["Menu"] = Menu;
		Engine.Scenes["ShowR"] = ShowR;
		Engine.Scenes["Shop"] = Shop;
		Engine.Scenes["Achievement"] = Achievement;
		Engine.Scenes["gameplay"] = Gameplay;
	}

	static void Loading()
	{
		// With null, Common returns before making a camera, so no SoundClick starts music in this
		// scene.
		Common(null);
		Add("Loading").AddComponent<LoadInfo>();
	}

	static void Menu()
	{
		Common("UI Camera");
		GameObject gui = Panel("GuiMenu", null, 0, 0);
		gui.AddComponent<MenuControl>();
		Sprite("nen", gui, "nen");
		Label("Ten", gui, "");
		Label("Thanhphan", gui, "");
		foreach (string name in new[] { "Ads", "Bt_Achievement", "Bt_play", "Bt_moregame", "Bt_setting", "Bt_info", "Bt_facebook" })
			Button(name, gui);
		dfSprite setting = Sprite("Bg_setting", gui, "bg_setting");
		// The settings panel starts off-screen at x -572. Its tween's Play slides it from wherever
		// it is to x 40 over Length 0.5 seconds, keeping y 109.
		setting.RelativePosition = new Vector3(-572, 109, 0);
		setting.gameObject.AddComponent<dfTweenVector3>().EndValue = new Vector3(40, 109, 0);
		Sprite("bt_sound", setting.gameObject, "nut-on");
		Sprite("bt_vibrate", setting.gameObject, "nut-on");
		Button("bt_oksetting", setting.gameObject);
		dfSprite info = Sprite("Bg_info", gui, "bg_info");
		// The info panel starts at the same off-screen place but gets no tween.
		info.RelativePosition = new Vector3(-572, 109, 0);
		Button("bt_close_info", info.gameObject);
	}

	static void ShowR()
	{
		Common("UI Camera");
		GuiShopControl shop = Add("GuiShop").AddComponent<GuiShopControl>();
		// These GUITextures sit at screen pixels in two rows, y 10 and y 360, each 80 pixels
		// square.
		shop.bt_back = GuiTexture("bt_back", 10, 10);
		shop.bt_achievement = GuiTexture("bt_achievement", 200, 10);
		shop.bt_next = GuiTexture("bt_next", 390, 10);
		shop.bt_backmoto = GuiTexture("bt_backmoto", 10, 360);
		shop.bt_nextmoto = GuiTexture("bt_nextmoto", 390, 360);
		shop.moto1 = Add("moto1");
		shop.moto2 = Add("moto2");
		shop.moto3 = Add("moto3");
		foreach (GameObject moto in new[] { shop.moto1, shop.moto2, shop.moto3 })
		{
			moto.AddComponent<MotoShopControl>();
			// Only moto1 starts active.
			moto.SetActive(moto == shop.moto1);
		}
		// InfoMotor hides its children named Muatien and Muavang while
		// MotoState.buyMoto[state_moto - 1] is true, so these names must stay.
		GameObject info = Panel("InfoMotor", null, 0, 600);
		info.AddComponent<InfoMotor>();
		Button("Muatien", info).gameObject.AddComponent<ShopButtonScrip>();
		Button("Muavang", info).gameObject.AddComponent<ShopButtonScrip>();
	}

	static void Shop()
	{
		Common("UI Camera");
		Sprite("nen", null, "nen");
		Panel("ItemIAB", null, 0, 0);
		GameObject list = Panel("ListItem", null, 0, 0);
		list.AddComponent<ShopShowItem>();
		Label("Soluongkhien", list, "");
		foreach (string name in new[] { "FreeCoin", "BuyShieldDola", "BuyShieldGold", "Bt_naptien", "Bt_go", "Bt_back", "Bt_achievement" })
			ShopButton(name, list);
		Item("Item1", list, "BuyNitroDola", "BuyNitroGold");
		Item("Item2", list, "BuyBloodDola", "BuyBloodGold");

		GameObject view = Panel("View", null, 40, 100);
		SelectItemShop select = view.AddComponent<SelectItemShop>();
		select.show = true;
		Label("GiavangShow", view, "");
		Label("GiatienShow", view, "");
		// The preview's buy buttons and equip sprite reach SelectItemShop through its fields.
		// ButtonShowShop switches them on or off for the weapon it previews.
		select.btBuy1 = ShopButton("MuavangShow", view).gameObject;
		select.btBuy2 = ShopButton("MuatienShow", view).gameObject;
		select.spEquip = Sprite("EquipShow", view, "nut-equip-white").gameObject;
		select.spEquip.AddComponent<BuyItemShopButton>();
		// ButtonShowShop sees a control named "Close" and closes the preview instead of opening
		// one.
		Button("Close", view).gameObject.AddComponent<ButtonShowShop>().view = view;
		// ButtonShowShop shows only the big item whose position in its own name list is the slot
		// index minus 1, for example hot2 gives index 6 and BigGun2.
		foreach (string name in new[] { "BigTick", "BigAxe", "BigHerm", "BigSword", "BigGun1", "BigGun2", "BigGun3", "BigGun4" })
			Add(name, view).SetActive(false);
		// The preview starts hidden. ButtonShowShop activates it before it looks up GiavangShow
		// and GiatienShow by name.
		view.SetActive(false);

		// The prices that BuyItemShopButton charges for each slot, gold then dola.
		GameObject cold = Panel("Cold", list, 0, 300);
		// Each slot name ends in the digit that ButtonShowShop parses as the index: cold1 to cold4
		// give 1 to 4.
		Weapon("cold1", cold, 0, 0, view);
		Weapon("cold2", cold, 5000, 200, view);
		Weapon("cold3", cold, 6000, 260, view);
		Weapon("cold4", cold, 10000, 350, view);
		GameObject hot = Panel("Hot", list, 0, 500);
		// For hot slots ButtonShowShop adds 4, so hot1 to hot4 give 5 to 8.
		Weapon("hot1", hot, 0, 0, view);
		Weapon("hot2", hot, 7000, 300, view);
		Weapon("hot3", hot, 10000, 350, view);
		Weapon("hot4", hot, 13000, 500, view);
	}

	static void Achievement()
	{
		Common("UI Camera");
		GameObject firework = Add("Firework");
		// The targets and prizes pair by position. Both hold 7 entries, one per row, matching the
		// 7 entries of the stateDistance arrays.
		int[] targets = { 500, 1000, 2000, 3000, 5000, 8000, 10000 };
		int[] prizes = { 100, 200, 400, 600, 1000, 1600, 2000 };
		for (int i = 0; i < 7; i++)
		{
			// The rows are 90 apart, so the last, with i 6, sits at y 640.
			GameObject row = Panel("Achi" + (i + 1), null, 20, 100 + i * 90);
			AchievementScrip achievement = row.AddComponent<AchievementScrip>();
			achievement.index = i;
			achievement.target = targets[i];
			achievement.coin = prizes[i];
			// AchievementScrip.Start writes its text into the first dfLabel under the row, which
			// is this one.
			Label("Info", row, "");
			dfButton get = Button("Get", row);
			get.RelativePosition = new Vector3(360, 20, 0);
			// All seven Get buttons share the one Firework object.
			get.gameObject.AddComponent<AchiButtonGet>().firework = firework;
		}
	}

	static void Gameplay()
	{
		// This camera is named "Camera", not "UI Camera", so ButtonShowShop's lookup of "UI
		// Camera" finds nothing in this scene.
		Common("Camera");
		GameObject moto = Add("Motorcycle");
		// BikeControler.FixedUpdate reads and writes this Rigidbody's velocity on every step.
		moto.AddComponent<Rigidbody>();
		moto.AddComponent<BikeControler>();
		// PoliceScrip and TaxiScrip find the bike by the name Motorcycle. BikeControler.ButtonGun
		// finds Police, CoinInfo and EnemyInfo by their names.
		Add("Police").AddComponent<PoliceScrip>();
		Traffic<TaxiScrip>("Taxi", new Vector3(0, 0, 200));
		Traffic<TaxiScrip>("Humer", new Vector3(3, 0, 300));
		// TankScrip's Awake sets speed 20 and damage 100; Taxi and Humer keep TaxiScrip's 30 and
		// 50.
		Traffic<TankScrip>("Container", new Vector3(0, 0, 2000));
		foreach (Vector3 place in new[] { new Vector3(0, 0, 100), new Vector3(3, 0, 250) })
		{
			GameObject item = Add("NitroItem");
			item.transform.position = place;
			item.AddComponent<NitroControl>();
		}

		GameObject enemyInfo = Add("EnemyInfo");
		enemyInfo.AddComponent<GUIText>();
		enemyInfo.AddComponent<EnemyInfo>().skull = Blank("skull");

		GameObject hud = Sprite("HUD", null, "hud").gameObject;
		hud.AddComponent<EventGUI>();
		Score score = Label("Diem", hud, "").gameObject.AddComponent<Score>();
		SpeedOmeter speed = Label("met", hud, "").gameObject.AddComponent<SpeedOmeter>();
		speed.needle = Blank("needle");
		Sprite("hp", hud, "hp").gameObject.AddComponent<HPBot>();
		NitroBot nitro = Sprite("nitro", hud, "nitro").gameObject.AddComponent<NitroBot>();
		nitro.nitrotrang = Blank("nitrotrang");
		foreach (string name in new[] { "ButtonPause", "ButtonGun", "ButtonNitro" })
			Button(name, hud);
		// All six bike fields of each script point to the one bike.
		score.moto1 = score.moto2 = score.moto3 = score.moto4 = score.moto5 = score.moto6 = moto;
		speed.moto1 = speed.moto2 = speed.moto3 = speed.moto4 = speed.moto5 = speed.moto6 = moto;
		nitro.moto1 = nitro.moto2 = nitro.moto3 = nitro.moto4 = nitro.moto5 = nitro.moto6 = moto;

		HelpScrip help = Add("Help").AddComponent<HelpScrip>();
		help.bantay = Sprite("bantay", hud, "bantay").gameObject;
		help.guide = Sprite("guide", hud, "guide").gameObject;
		help.taxiGuide = Sprite("taxiGuide", hud, "taxiGuide").gameObject;
		help.nghieng = Sprite("nghieng", hud, "nghieng").gameObject;
		help.thongbao = Sprite("thongbao", hud, "thongbao").gameObject;
		help.enemy = Sprite("enemy", hud, "enemy").gameObject;

		// SaveMe starts hidden. CoinInfo shows it when the run ends and shows GameOver 4 seconds
		// later if no revive comes.
		GameObject saveMe = Panel("SaveMe", null, 40, 200);
		Button("ButtonSave", saveMe).gameObject.AddComponent<SaveMe>();
		Sprite("Time", saveMe, "time");
		Label("Cost", saveMe, "");
		saveMe.SetActive(false);

		GameObject gameOver = Add("GameOver");
		GameOverScrip over = gameOver.AddComponent<GameOverScrip>();
		over.gui = hud;
		over.khung = Blank("khung");
		over.myFont = new Font();
		// The nine buttons form a grid, with x at 40, 180 and 320 and y at 560, 630 and 700.
		GuiButton("AGAIN", "AGAIN", gameOver, 40, 560);
		GuiButton("RESTART1", "RESTART1", gameOver, 180, 560);
		GuiButton("MAINMENU", "MAINMENU", gameOver, 320, 560);
		GuiButton("SHOP", "SHOP", gameOver, 40, 630);
		GuiButton("RANK", "RANK", gameOver, 180, 630);
		GuiButton("SHARE", "SHARE", gameOver, 320, 630);
		GuiButton("RATE", "RATE", gameOver, 40, 700);
		// Here the object name and the action differ: MusicButton gets the action MUSIC and the
		// textures music_on and music_off.
		GuiButton("MusicButton", "MUSIC", gameOver, 180, 700);
		GuiButton("SoundButton", "SOUND", gameOver, 320, 700);
		gameOver.SetActive(false);

		CoinInfo coinInfo = Add("CoinInfo").AddComponent<CoinInfo>();
		coinInfo.saveMe = saveMe;
		coinInfo.gameOver = gameOver;

		PauseScrip pause = Add("PauseControl").AddComponent<PauseScrip>();
		// PauseScrip.Update sets both menus' active state every frame from its state, so they are
		// not hidden here.
		pause.pauseMenu = Add("PauseMenu");
		GuiButton("RESUME", "RESUME", pause.pauseMenu, 140, 300);
		GuiButton("MENU", "MENU", pause.pauseMenu, 140, 400);
		pause.askMenu = Add("AskMenu");
		GuiButton("YES", "YES", pause.askMenu, 140, 300);
		GuiButton("NO", "NO", pause.askMenu, 140, 400);
	}

	/// <summary>The BelnonixUtil object comes first, so that its Start sets BelnonixUtil._interface before the other scripts' Start.</summary>
	static void Common(string camera)
	{
		BelnonixUtil util = Add("BelnonixUtil").AddComponent<BelnonixUtil>();
		BackScrip back = Add("Back").AddComponent<BackScrip>();
		util.buyCallBackGameObject = back.gameObject;
		back.sound_add_coin = new AudioClip("coin");
		// Loading passes null and gets no camera, audio or click sound.
		if (camera == null) return;
		// ButtonShowShop finds "UI Camera" by name and takes its SoundClick, so the menu and shop
		// scenes pass that name.
		back.tmpCamera = Add(camera);
		back.tmpCamera.AddComponent<Camera>();
		back.tmpCamera.AddComponent<AudioSource>();
		// SoundClick plays through the AudioSource added to the same object just above.
		SoundClick sound = back.tmpCamera.AddComponent<SoundClick>();
		sound.click = new AudioClip("click");
		sound.nen = new AudioClip("music");
	}

	static GameObject Add(string name, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		// Without a parent the object stays at the scene root.
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	static Texture2D Blank(string name)
	{
		return new Texture2D(64, 64) { name = name };
	}

	static GameObject Panel(string name, GameObject parent, float x, float y)
	{
		GameObject go = Add(name, parent);
		// The position is set on the dfPanel, so nested panels place their children relative to
		// it.
		go.AddComponent<dfPanel>().RelativePosition = new Vector3(x, y, 0);
		return go;
	}

	static dfSprite Sprite(string name, GameObject parent, string sprite)
	{
		dfSprite s = Add(name, parent).AddComponent<dfSprite>();
		s.SpriteName = sprite;
		return s;
	}

	static dfLabel Label(string name, GameObject parent, string text)
	{
		dfLabel l = Add(name, parent).AddComponent<dfLabel>();
		l.Text = text;
		return l;
	}

	static dfButton Button(string name, GameObject parent)
	{
		return Add(name, parent).AddComponent<dfButton>();
	}

	static dfButton ShopButton(string name, GameObject parent)
	{
		dfButton b = Button(name, parent);
		b.gameObject.AddComponent<BuyItemShopButton>();
		return b;
	}

	/// <summary>A GUITexture button of 80x80 screen pixels, from (x, y) up.</summary>
	static GUITexture GuiTexture(string name, float x, float y)
	{
		GUITexture t = Add(name).AddComponent<GUITexture>();
		t.texture = Blank(name);
		t.pixelInset = new Rect(x, y, 80, 80);
		t.color = new Color32(128, 128, 128, 128);
		return t;
	}

	/// <summary>A MyCustomButtonVer5 of 120x50 GUI points, from (x, y) down.</summary>
	static void GuiButton(string name, string action, GameObject parent, float x, float y)
	{
		MyCustomButtonVer5 b = Add(name, parent).AddComponent<MyCustomButtonVer5>();
		b.nameButton = action;
		b.rect = new Rect(x, y, 120, 50);
		b.useImage = true;
		// The action is lower-cased for the texture names, so "AGAIN" gives again_on and
		// again_off.
		b.normalTexture = Blank(action.ToLower() + "_on");
		b.rollOverTexture = Blank(action.ToLower() + "_off");
	}

	static void Item(string name, GameObject parent, string buy1, string buy2)
	{
		GameObject item = Panel(name, parent, 0, 0);
		SelectItemShop select = item.AddComponent<SelectItemShop>();
		select.btBuy1 = ShopButton(buy1, item).gameObject;
		select.btBuy2 = ShopButton(buy2, item).gameObject;
		// Unlike Weapon's Equip sprite, this Equiped sprite gets no BuyItemShopButton.
		select.spEquip = Sprite("Equiped", item, "nut-equip-white").gameObject;
	}

	static void Weapon(string name, GameObject group, int gold, int dola, GameObject view)
	{
		GameObject slot = Panel(name, group, 0, 0);
		SelectItemShop select = slot.AddComponent<SelectItemShop>();
		select.btBuy1 = ShopButton("Muavang", slot).gameObject;
		select.btBuy2 = ShopButton("Muatien", slot).gameObject;
		select.spEquip = Sprite("Equip", slot, "nut-equip-white").gameObject;
		select.spEquip.AddComponent<BuyItemShopButton>();
		// "#,0" with the invariant culture turns 10000 into "10,000" and 0 into "0".
		// ButtonShowShop copies this text into GiavangShow.
		Label("Giavang", slot, gold.ToString("#,0", CultureInfo.InvariantCulture));
		Label("Giatien", slot, dola.ToString("#,0", CultureInfo.InvariantCulture));
		// Show's parent is the slot, whose name ButtonShowShop reads to get the index.
		Button("Show", slot).gameObject.AddComponent<ButtonShowShop>().view = view;
	}

	/// <summary>
	/// T must be TaxiScrip or a subclass with a parameterless constructor, which TankScrip is.
	/// </summary>
	static void Traffic<T>(string name, Vector3 place) where T : TaxiScrip, new()
	{
		GameObject prefab = Add(name);
		prefab.AddComponent<T>();
		// The clone is placed at place with no rotation. The template is then destroyed, so only
		// the clone stays in the scene.
		Object.Instantiate(prefab, place, Quaternion.identity);
		Object.Destroy(prefab);
	}
}
