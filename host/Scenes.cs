/*
 * Build makes every object of a level in code with the Obj and Add helpers, then fills the fields
 * that the components read. Every level 1 object hangs under one root, and the prefab objects hang
 * under a holder that stays inactive. Two links are made by reflection: the push popups go into
 * SkiGameManager fields of the same name, and Pulsing sets a button's scaleNode field. The exit
 * popup prefab is also kept in a static field, so it can be reached after Build returns.
 */
using UnityEngine;

/// <summary>
/// Does Unity's part of loading the game's two scenes. Level 0 starts the SDK bridge and the launcher;
/// level 1 holds the managers (before Trail and SlopeManager, which need them), the menu with its
/// buttons and popups, and the prefabs under an inactive holder. A level is built inactive and woken
/// at the end, as a loaded scene is.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Null until level 1 is built, then the ExitPopup under the inactive prefab holder.
	/// </summary>
	public static GUIExitGamePopup exitPopupPrefab;

	public static void Start()
	{
		// Set before loading level 0, so that load and any later one go through Build.
		Application.levelLoader = Build;
		Application.LoadLevel(0);
		// Three frames run before Start returns, so Program's command loop begins after them.
		for (int i = 0; i < 3; i++)
		{
			Application.RunFrame();
		}
	}

	public static void Build(int level)
	{
		// Level 0 objects sit under no root and are active at once; any level number other than 0
		// builds level 1.
		if (level == 0)
		{
			new GameObject("Yodo1AndroidNewSDK").AddComponent<Yodo1AndroidNewSDK>();
			new GameObject("AdWallManager").AddComponent<AdWallManager>();
			new GameObject("UCLauncher").AddComponent<UCLauncher>();
			return;
		}
		GameObject root = new GameObject("Level1");
		// Deactivated first, so components added below don't wake until root is activated at the
		// end, by which time fields such as foreground and layer are set.
		root.SetActive(false);
		// The holder is built inactive and stays inactive when root wakes, so everything built
		// under it stays asleep.
		GameObject prefabs = Obj("Prefabs", root, false);

		SkiGameManager game = Add<SkiGameManager>("SkiGameManager", root);
		Add<ItemManager>("ItemManager", root);
		Add<SocialManager>("SocialManager", root);
		Add<LocaleManager>("LocaleManager", root);
		Add<MaterialManager>("MaterialManager", root);
		Add<AchievementManager>("AchievementManager", root).achievementsGUI = Obj("achievements", root, false);
		Add<GUITutorials>("GUITutorials", root).panel = Obj("tutorials", root, false);
		// foreground is set before root wakes, so SpawnManager's Awake sees it and makes this
		// manager ForegroundInstance; the clouds manager is left unflagged.
		Add<SpawnManager>("SpawnManager_Foreground", root).foreground = true;
		SpawnManager clouds = Add<SpawnManager>("SpawnManager_Clouds", root);
		for (int i = 0; i < 3; i++)
		{
			// The cast names them Terrain_Game, Terrain_Background1 and Terrain_Background2, and
			// each fills its own slot of Terrain's table.
			Add<Terrain>("Terrain_" + (TerrainLayer)i, root).layer = (TerrainLayer)i;
		}

		GUIShop shop = Add<GUIShop>("GUIShop", root);
		shop.duihuanmaCoins = 1000;
		// Five tabs are made, but only tab 4 is given items.
		shop.m_tabs = new GUIShopTab[5];
		for (int i = 0; i < 5; i++)
		{
			shop.m_tabs[i] = Add<GUIShopTab>("tab" + i, shop.gameObject);
		}
		string[] products = new string[] { "Product_OneDime", "Product_Coins", "Product_Suit", "Product_Slope" };
		shop.m_tabs[4].items = new Item[products.Length];
		for (int i = 0; i < products.Length; i++)
		{
			Item_Product product = Add<Item_Product>(products[i], shop.m_tabs[4].gameObject);
			product.productId = products[i];
			// Product_OneDime and Product_Coins are consumable and can always be bought; the suit
			// and the slope can be bought only while their stored count is 0.
			product.consumable = i < 2;
			shop.m_tabs[4].items[i] = product;
		}
		Pulsing(Add<YYBCoinBtn>("ShopFreeCoinBtn", shop.gameObject));

		LevelManager levels = Add<LevelManager>("LevelManager", root);
		levels.startingSkiers = new LevelManager.StartingSkier[3];
		for (int i = 0; i < 3; i++)
		{
			GUIStartingSkier skier = Add<GUIStartingSkier>("Skier" + i, prefabs);
			skier.lockedSprite = Obj("Locked", skier.gameObject);
			skier.newSprite = Obj("New", skier.gameObject);
			// requiredLevel comes out as 0, 2 and 4 for skiers 0 to 2; their GUI entries live
			// under the inactive prefab holder.
			levels.startingSkiers[i] = new LevelManager.StartingSkier { name = "skier" + i, requiredLevel = i * 2, guiStartingSkier = skier };
		}

		// These two spawn settings are shared below by the trail, the slopes and the trajectory
		// spawner.
		SpawnParams trees = Spawn("Tree", prefabs);
		SpawnParams rocks = Spawn("Rock", prefabs);
		Trail trail = Add<Trail>("Trail", root);
		trail.leaderboardId = "trail";
		trail.gameMusicClip = new AudioClip { name = "trail_music" };
		trail.materialIndex = 1;
		trail.startingAmbientSpawns = new SpawnParams[] { trees };
		trail.spawnParams = new SpawnParams[] { trees, rocks };
		trail.cloudSpawnParams = new SpawnParams[] { Spawn("Cloud", prefabs) };
		trail.initialCurveParams = Curve("start", prefabs);
		trail.curveParams = new TerrainCurveParams[] { Curve("hill", prefabs), Curve("jump", prefabs) };
		trail.initialCurveParamsBG1 = Curve("bg1_start", prefabs);
		trail.curveParamsBG1 = new TerrainCurveParams[] { Curve("bg1_hill", prefabs) };
		trail.initialCurveParamsBG2 = Curve("bg2_start", prefabs);
		trail.curveParamsBG2 = new TerrainCurveParams[] { Curve("bg2_hill", prefabs) };
		trail.materials = new Trail.MaterialConfig[] { new Trail.MaterialConfig { material = new Material(), texture = new Texture(), color = new Color(1, 1, 1, 0) } };
		trail.avalanchePrefab = Add<Avalanche>("Avalanche", prefabs);
		trail.skyBoxPrefab = Obj("SkyBox", prefabs);
		trail.skyParticlesPrefab = Obj("TrailSkyParticles", prefabs);

		SlopeManager slopes = Add<SlopeManager>("SlopeManager", root);
		slopes.cloudSpawnManager = clouds;
		slopes.slopes = new SlopeManager.Slope[2];
		for (int i = 0; i < 2; i++)
		{
			// Slope 0 spawns trees and scores 1 per distance, and slope 1 spawns rocks and scores
			// 2; neither has cloud spawns, and both reuse the trail's avalanche prefab.
			slopes.slopes[i] = new SlopeManager.Slope
			{
				name = "slope" + i,
				leaderboardId = "slope" + i,
				scorePerDistance = i + 1,
				spawnParams = new SpawnParams[] { i == 0 ? trees : rocks },
				cloudSpawnParams = new SpawnParams[0],
				curveParams = new TerrainCurveParams[] { Curve("slope" + i, prefabs) },
				materials = new SlopeManager.MaterialConfig[] { new SlopeManager.MaterialConfig { material = new Material(), texture = new Texture(), color = new Color(0, 0, i, 1) } },
				avalanchePrefab = trail.avalanchePrefab,
				skyParticlesPrefab = Obj("SkyParticles" + i, prefabs)
			};
		}

		game.guiCamera = Add<Camera>("GUICamera", root);
		game.GiftBackground = Add<Renderer>("GiftBackground", root);
		game.GiftBackground.enabled = false;
		game.DebugTips = Obj("DebugTips", root).transform;
		Add<DebugTipsOkButton>("DebugTipsOkButton", game.DebugTips.gameObject);
		game.activate = Obj("activate", root);
		Add<GUIActivateOK>("GUIActivateOK", game.activate);
		// Panels built with false stay inactive after root wakes; those built with the default
		// wake with it.
		game.menuBarGUI = Obj("menuBar", root, false);
		game.otherGamesGUI = Obj("otherGames", root, false);
		game.leaderboardGUI = Obj("leaderboard", root, false);
		game.aboutGUI = Obj("about", root, false);
		game.buyok2 = Obj("buyok2", root, false);
		Add<BuyWxBtn>("BuyWxBtn", game.buyok2);
		Add<BuySmsBtn>("BuySmsBtn", game.buyok2);
		Add<BuyOkCloseButton>("BuyOkCloseButton", game.buyok2);
		string[] pushes = new string[] { "main", "m", "sub", "s" };
		string[] offers = new string[] { "coin", "onedime", "slope", "suit" };
		// i / 4 * 2 picks main and m for i from 0 to 3, and sub and s for 4 to 7, while i % 4
		// picks the offer; for example, i = 5 gives subonedimepush with sonedimeokbutton and
		// sonedimeCloseButton.
		for (int i = 0; i < 8; i++)
		{
			GameObject push = Obj(pushes[i / 4 * 2] + offers[i % 4] + "push", root);
			// The popup's name must equal a public SkiGameManager field; with no such field,
			// GetField returns null and SetValue throws.
			typeof(SkiGameManager).GetField(push.name).SetValue(game, push);
			Pulsing(Add<pushwindowokbutton>(pushes[i / 4 * 2 + 1] + offers[i % 4] + "okbutton", push));
			Add<pushwindowclosebutton>(pushes[i / 4 * 2 + 1] + offers[i % 4] + "CloseButton", push);
		}
		game.yybCallBack = Obj("yybCallBack", root, false);
		Add<YYBCloseBtn>("CloseButton", game.yybCallBack);
		game.yybPush = Obj("yybPush", root);
		Add<YYBCloseBtn>("push1CloseButton", game.yybPush);
		Pulsing(Add<YYBPushCoinBtn>("YYBPushCoinBtn", game.yybPush));
		Pulsing(Add<YYBCoinBtn>("YYBjifenqiangbutton", root));
		Pulsing(Add<YYBCoinBtn>("YYBBtn", root));

		GUITransitionAnimator giftPage = Add<GUITransitionAnimator>("GiftPage", prefabs);
		// GiftShowPage shares the gift page's object, and all three gift buttons below point at
		// this one prefab.
		GiftShowPage page = giftPage.gameObject.AddComponent<GiftShowPage>();
		page._material = new Material();
		page._button = Add<BuyGiftPageButton>("BuyGiftButton", giftPage.gameObject);
		Add<CloseGiftPageButton>("CloseGiftButton", giftPage.gameObject);
		foreach (string letter in new string[] { "A", "B", "C" })
		{
			// Each gift button sits on its own active Gift_A_button, Gift_B_button or
			// Gift_C_button object and gets a texture named after its letter.
			Gift_Button gift = Add<Gift_Button>("Gift_" + letter, Obj("Gift_" + letter + "_button", root));
			gift.giftPagePrefab = giftPage;
			gift._textures = new Texture { name = "gift_" + letter };
		}

		GUITransitionAnimator box = Add<GUITransitionAnimator>("day7kuang", prefabs);
		box.gameObject.AddComponent<quedingkuangword>();
		GameObject words = Obj("word0", box.gameObject);
		foreach (string text in new string[] { "Text0", "Text1", "Textbuchong" })
		{
			// Text0 and Text1 start active and Textbuchong starts inactive.
			GameObject line = Obj(text, words, text != "Textbuchong");
			line.AddComponent<TextMesh>();
			line.AddComponent<day7string>();
		}
		Add<day7kuangok>("day7kuangok", box.gameObject);
		game.m_day7reward = Add<day7reward>("day7reward", root);
		// day7reward starts hidden, and its ok button holds the day7kuang prefab.
		game.m_day7reward.gameObject.SetActive(false);
		Add<day7ok>("day7ok", game.m_day7reward.gameObject).m_quedingkuangPrefab = box;
		Add<day7close>("day7close", game.m_day7reward.gameObject);
		Add<day7button>("day7Button", root);

		game.m_zaixianjl = Add<zaixianjl>("zaixianjl", root);
		// The three reward amounts are 100, 200 and 300 coins.
		game.m_zaixianjl.rewardCoins = new int[] { 100, 200, 300 };
		game.m_zaixianjl.box = Obj("zxjlkuang", game.m_zaixianjl.gameObject, false);
		Add<zxjlkuangbutton>("zxjlkuangbutton", game.m_zaixianjl.box);
		Add<zaixianjlbutton>("zaixianjlbutton", root);

		game.m_duihuanma = Add<duihuanma>("duihuanma", root);
		Add<DuihuanmaOkbutton>("DuihuanmaOkbutton", game.m_duihuanma.gameObject);
		Add<DuihuanmaCloseButton>("DuihuanmaCloseButton", game.m_duihuanma.gameObject);
		Add<duihuanmares>("duihuanmares", root);
		Add<Okski2window>("Okski2window", root);
		Add<Downfeixinbutton>("Downfeixinbutton", root);

		exitPopupPrefab = Add<GUIExitGamePopup>("ExitPopup", prefabs);
		exitPopupPrefab.transitionAnimator = exitPopupPrefab.gameObject.AddComponent<GUITransitionAnimator>();
		exitPopupPrefab.exitGameButton = Add<GUIButton>("ExitButton", exitPopupPrefab.gameObject);
		exitPopupPrefab.backToGameButton = Add<GUIButton>("BackButton", exitPopupPrefab.gameObject);

		Add<Player>("Player", root);
		// requiredCount is 3, so three counted hard landings are needed.
		Add<Achievement_HardLanding>("Achievement_HardLanding", root).requiredCount = 3;
		GUIStartingSkierList list = Add<GUIStartingSkierList>("GUIStartingSkierList", root);
		list.selectionPrefab = Obj("Selection", prefabs);
		list.transform.localPosition = new Vector3(2, -3, 0);
		GUIToggleButton toggle = Add<GUIToggleButton>("GamestickToggle", root);
		toggle.activeSprite = Obj("On", toggle.gameObject);
		toggle.inactiveSprite = Obj("Off", toggle.gameObject);
		toggle.gameObject.AddComponent<GUIConfigState>().gamestick.localOffset = new Vector3(0, -1, 0);
		GUIHelpBubble bubble = Add<GUIHelpBubble>("GUIHelpBubble", root);
		bubble.transitionAnimator = bubble.gameObject.AddComponent<GUITransitionAnimator>();
		Add<TrajectorySpawner>("TrajectorySpawner", root).spawnParams = trees;
		Renderer warmer = Add<Renderer>("iTweenWarmer", root);
		warmer.material = new Material();
		warmer.transform.localPosition = new Vector3(0, 1, 0);
		warmer.gameObject.AddComponent<iTweenWarmer>();
		// Waking root wakes every descendant built active, while the prefab holder and the panels
		// built with false stay inactive.
		root.SetActive(true);
	}

	/// <summary>
	/// Makes a named child of parent; it is active by default, so callers pass false for objects
	/// that must stay asleep when root wakes.
	/// </summary>
	private static GameObject Obj(string name, GameObject parent, bool active = true)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.parent = parent.transform;
		gameObject.SetActive(active);
		return gameObject;
	}

	/// <summary>
	/// Each component gets its own new child object, so two Add calls never share one; code that
	/// needs two components on one object calls AddComponent on that object instead.
	/// </summary>
	private static T Add<T>(string name, GameObject parent) where T : Component, new()
	{
		return Obj(name, parent).AddComponent<T>();
	}

	/// <summary>
	/// Builds two objects under the holder: NAMESpawn with the SpawnParams, and NAME as the prefab
	/// it points to, for example TreeSpawn and Tree.
	/// </summary>
	private static SpawnParams Spawn(string name, GameObject prefabs)
	{
		SpawnParams spawn = Add<SpawnParams>(name + "Spawn", prefabs);
		spawn.prefab = Obj(name, prefabs);
		return spawn;
	}

	private static TerrainCurveParams Curve(string name, GameObject prefabs)
	{
		TerrainCurveParams curve = Add<TerrainCurveParams>(name, prefabs);
		curve.curveName = name;
		return curve;
	}

	/// <summary>
	/// Uses the button's runtime type, which must declare a public field named scaleNode; that
	/// field is set to the button's own transform, and without it GetField returns null and
	/// SetValue throws.
	/// </summary>
	private static void Pulsing(GUIButton button)
	{
		button.GetType().GetField("scaleNode").SetValue(button, button.transform);
	}
}
