using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The scenes the game loads, built as the editor would have saved them: each builder makes the
/// scene's root objects inactive, adds their components, sets the inspector fields, then wakes
/// them in order. Art and UI children the scenes would hold are the engine stand-in's blank
/// placeholders (a placeholder's Find(name) gives a blank child, its GetComponent adds one).
/// </summary>
public static class Scenes
{
	public const string LAUNCHER = "sceneAppState_Launcher";
	public const string SPLASH = "sceneAppState_Splash";
	public const string MAINMENU = "sceneAppState_MainMenu";
	public const string GAME = "sceneAppState_Game";
	const int SPRITEBANK_SIZE = 2048;

	static readonly Assembly mGame = typeof(cCore).Assembly;
	static List<GameObject> mRoots = new List<GameObject>();

	public static void RegisterAll()
	{
		EngineLoop.RegisterScene(LAUNCHER, () => Build(Launcher));
		EngineLoop.RegisterScene(SPLASH, () => Build(Splash));
		EngineLoop.RegisterScene(MAINMENU, () => Build(MainMenu));
		EngineLoop.RegisterScene(GAME, () => Build(Game));
	}

	static void Build(Action builder)
	{
		mRoots.Clear();
		builder();
		foreach (var g in mRoots.ToArray()) { if (g != null) { g.SetActive(true); } }
		mRoots.Clear();
	}

	// Launcher: reads launcherSettings.txt and loads the splash on its second frame.
	static void Launcher()
	{
		Camera(false);
		Root("Launcher").AddComponent<cAppState_Launcher>();
	}

	// Splash: the core (kept across scenes) and the scene-held databases and managers, which keep
	// themselves with DontDestroyOnLoad, and the GUI manager; the splash state loads the app's resources stage by stage.
	static void Splash()
	{
		Camera(true);
		Root("Core").AddComponent<cCore>();
		Root("DBPOI").AddComponent<DBPOITQ>();
		SpriteBank(Root("DBMapObject").AddComponent<DBMapObjectTQ>(), "mapObjects");
		SpriteBank(Root("DBTerrain").AddComponent<DBTerrainTQ>(), "terrain");
		Root("DBRecipe").AddComponent<DBRecipeTQ>();
		Root("AudioAmbience").AddComponent<cAudioAmbienceManagerTQ>();
		Root("Lighting2D").AddComponent<LightingManager2D>();
		Gui();
		Root("AppState_Splash").AddComponent<cAppState_Splash>();
	}

	static void MainMenu()
	{
		Camera(true);
		Fill(Root("MainMenu_Background", true).AddComponent<cMainMenu_Background>(), 0);
		Transform gui = Gui();
		Window(typeof(cWindow_MainMenu_GameSaveSlots), gui);
		Prefabs();
		SharedWindows(gui);
		Root("AppState_MainMenu").AddComponent<cAppState_MainMenu>();
	}

	static void Game()
	{
		Camera(true);
		Fill(Root("WeatherManager", true).AddComponent<cWeatherManager>(), 0);
		Transform gui = Gui();
		SharedWindows(gui);
		foreach (Type t in new[] { typeof(cWindow_Dialogue), typeof(cWindow_Fullmap), typeof(cWindow_Minimap), typeof(cWindow_Corners_Blood),
			typeof(cWindow_BossHP), typeof(cWindow_Rewards), typeof(cWindow_CardGame), typeof(cWindow_CardSelection), typeof(cWindow_AppearanceEdit),
			typeof(cWindow_Literature), typeof(cWindow_Respawn_CrystalBean), typeof(cWindow_RogueFloorChooser), typeof(cWindow_Thumbpads) })
		{
			Window(t, gui);
		}
		// The rogue floor chooser: two rows of four floor buttons.
		var floors = gui.Find("cWindow_RogueFloorChooser").GetComponent<cWindow_RogueFloorChooser>();
		floors.mButtonContainers = Kids("row", floors.transform, 2);
		for (int i = 0; i < 8; i++)
		{
			var rt = (RectTransform)Child("floor" + i, floors.mButtonContainers[i / 4]).transform;
			rt.localPosition = new Vector3(-300 + i % 4 * 200, 50 - i / 4 * 150, 0);
			rt.sizeDelta = new Vector2(150, 100);
		}
		// The reader's looks by DBLiterature.GUI_CONTEXT_*: a sign's single page and a book's two facing pages, each
		// putting the close button at the window's close spot.
		var lit = gui.Find("cWindow_Literature").GetComponent<cWindow_Literature>();
		lit.mContexts = new[] { Add<cWindow_Literature_Context>("sign", lit.transform), Add<cWindow_Literature_Context>("book", lit.transform) };
		lit.mContexts[0].mText_Other = null;
		foreach (var c in lit.mContexts) { c.mCloseButtonPosition.localPosition = new Vector3(370f, 220f, 0f); }
		CardTable(gui.Find("cWindow_CardGame").GetComponent<cWindow_CardGame>(), gui.Find("cWindow_CardSelection").GetComponent<cWindow_CardSelection>());
		// The map windows hold a map image in the scene.
		gui.Find("cWindow_Minimap/rawImageMap").GetComponent<UnityEngine.UI.RawImage>().texture = new Texture2D(1000, 1000);
		gui.Find("cWindow_Fullmap").GetComponent<cWindow_Fullmap>().mImage_Map.sprite = Sprite.Create(new Texture2D(1000, 1000), new Rect(0, 0, 1000, 1000), new Vector2(0.5f, 0.5f));
		var collection = WindowCollection(gui);
		// Player two's collection is spawned from a prefab holding the same windows (kept under an inactive holder).
		var prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		cSpawnManager.mPrefab_GUI_PlayerWindowCollection = WindowCollection(prefabs.transform).gameObject;
		// The rewards window's three choices.
		gui.Find("cWindow_Rewards/choiceContainer").GetChild(2);
		var sbc = Child("SmartBoxContainer", gui).AddComponent<cSmartBoxContainer>();
		sbc.mWindow_SBMain = collection.mWindow_SmartBoxMain;
		// Player two's stats, hotbar and smart box sit in the scene too; its collection is spawned.
		((cWindow_PlayerStats)Window(typeof(cWindow_PlayerStats), gui)).mIsForPlayer2 = true;
		((cWindow_Hotbar)Window(typeof(cWindow_Hotbar), gui)).mIsForPlayer2 = true;
		var sbc2 = Child("SmartBoxContainer_P2", gui).AddComponent<cSmartBoxContainer>();
		sbc2.mIsForPlayer2 = true;
		sbc2.mWindow_SBMain = (cWindow_SmartBoxModular_Main)Window(typeof(cWindow_SmartBoxModular_Main), gui);
		Root("AppState_Game").AddComponent<cAppState_Game>();
	}

	// A player's window collection; its Awake snapshots the window fields, so they are set first.
	static cPlayerWindowCollection WindowCollection(Transform parent)
	{
		GameObject pwc = Child("PlayerWindowCollection", parent);
		var collection = pwc.AddComponent<cPlayerWindowCollection>();
		foreach (FieldInfo f in typeof(cPlayerWindowCollection).GetFields())
		{
			if (typeof(cWindow).IsAssignableFrom(f.FieldType)) { f.SetValue(collection, Window(f.FieldType, pwc.transform)); }
		}
		// The player menu's six main buttons (a placeholder's GetChild(i) makes children up to i).
		pwc.transform.Find("cWindow_PlayerMenu/mainButtons").GetChild(5);
		// The interaction prompt's rows (two texts and the toggle hint), each with its key icon and a background sized to it.
		Transform wi = collection.mWindow_Interaction.transform;
		collection.mWindow_Interaction.mText = Rows<TMPro.TextMeshProUGUI>(wi, "text", 3);
		collection.mWindow_Interaction.mKeyIcon = Rows<UnityEngine.UI.Image>(wi, "keyIcon", 3);
		collection.mWindow_Interaction.mBackground = Rows<UnityEngine.UI.Image>(wi, "background", 3);
		return collection;
	}

	// The map-object and entity prefabs (loaded by the splash) sit on their physics layers, as saved in the
	// editor; the player's interaction area is a trigger reaching the neighbouring tiles.
	static void Prefabs()
	{
		// A map object's colliders are its prefab's: solid where the objects that use the prefab have a collision type (those
		// mark their tiles solid for path-finding), else only a trigger (for the interaction sensor); only the breakable
		// prefab has the circle that is sized to the object.
		for (int i = 0; i < DBMapObject.mUniquePrefabData_Total; i++)
		{
			GameObject p = DBMapObject.mUniquePrefabData[i].mPrefab;
			PrefabLayer(p, cGameSettings.LAYER_MAPOBJECT);
			bool solid = false;
			for (int j = 0; j < DBMapObject.mTotal; j++) { solid |= DBMapObject.mData[j].mUniquePrefabData.mPrefab == p && DBMapObject.mData[j].mCollision_NumberOfTilesToSetAsPathFindingCollision_X > 0; }
			p.GetComponent<Collider2D>().isTrigger = !solid;
			var mo = p.GetComponent<cMapObject>();
			if (p.name != "prefab_MapObject_Breakable" && mo.mCollider_Circle_VaryingRadius != null)
			{
				UnityEngine.Object.DestroyImmediate(mo.mCollider_Circle_VaryingRadius.gameObject);
				mo.mCollider_Circle_VaryingRadius = null;
			}
		}
		for (int i = 0; i < DBEntity.mUniquePrefabData_Total; i++) { PrefabLayer(DBEntity.mUniquePrefabData[i].mPrefab, cGameSettings.LAYER_ENTITY_GROUND); }
		// A projectile hits through a trigger collider (cProjectile.OnTriggerEnter2D) on a kinematic body, which its own code
		// moves and which meets the map objects and wall tiles that have no body, on a layer that passes through
		// the players' interaction sensors, map items and other projectiles (any other contact ends it as terrain).
		int projectileLayer = LayerMask.NameToLayer("projectile"), sensorLayer = LayerMask.NameToLayer("interaction");
		Physics2D.IgnoreLayerCollision(projectileLayer, projectileLayer);
		Physics2D.IgnoreLayerCollision(projectileLayer, sensorLayer);
		Physics2D.IgnoreLayerCollision(projectileLayer, cGameSettings.LAYER_MAPITEM);
		// Each entity layer meets only the terrain layers of its collision mask; a shot flies (only walls stop it); the
		// sensors look for no terrain.
		int[] movers = { cGameSettings.LAYER_ENTITY_GROUND, cGameSettings.LAYER_ENTITY_WATER, cGameSettings.LAYER_ENTITY_FLYING, projectileLayer, sensorLayer };
		int[] masks = { cGameSettings.LAYERMASK_ENTITYCOLLISION_GROUND, cGameSettings.LAYERMASK_ENTITYCOLLISION_WATER, cGameSettings.LAYERMASK_ENTITYCOLLISION_FLYING, cGameSettings.LAYERMASK_ENTITYCOLLISION_FLYING, 0 };
		for (int i = 0; i < movers.Length; i++)
		{
			foreach (int t in new[] { cGameSettings.LAYER_TERRAIN_GROUND, cGameSettings.LAYER_TERRAIN_WATER, cGameSettings.LAYER_TERRAIN_WALL })
			{
				Physics2D.IgnoreLayerCollision(movers[i], t, (masks[i] & (1 << t)) == 0);
			}
		}
		for (int i = 0; i < DBProjectile.mUniquePrefabData_Total; i++)
		{
			PrefabLayer(DBProjectile.mUniquePrefabData[i].mPrefab, projectileLayer);
			DBProjectile.mUniquePrefabData[i].mPrefab.GetComponent<Collider2D>().isTrigger = true;
			DBProjectile.mUniquePrefabData[i].mPrefab.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
			// The player's melee box, set 0.15 ahead of the hero, is two tiles wide: it reaches past the next tile's centre, short of the tile beyond.
			if (DBProjectile.mUniquePrefabData[i].mPrefab.name == "playerMelee") { ((BoxCollider2D)DBProjectile.mUniquePrefabData[i].mPrefab.GetComponent<Collider2D>()).size = new Vector2(2.4f, 2.4f); }
		}
		// A map item is a small trigger on its own layer, picked up on contact.
		PrefabLayer(cSpawnManager.mPrefab_MapItem, cGameSettings.LAYER_MAPITEM);
		var itemCollider = (BoxCollider2D)cSpawnManager.mPrefab_MapItem.GetComponent<Collider2D>();
		itemCollider.isTrigger = true;
		itemCollider.size = new Vector2(0.5f, 0.5f);
		var players = new List<GameObject> { cSpawnManager.mPrefab_EntityPlayer };
		foreach (cEntity e in cGameSaveManager.mPlayerEntitiesInGameSave) { if (e != null) { players.Add(e.gameObject); } }
		foreach (GameObject g in players)
		{
			PrefabLayer(g, cGameSettings.LAYER_ENTITY_GROUND);
			var interaction = (BoxCollider2D)g.transform.Find("Interaction").GetComponent<Collider2D>();
			interaction.isTrigger = true;
			interaction.size = new Vector2(2.4f, 2.4f);
			interaction.gameObject.layer = sensorLayer;
			// The sensor's collider field is its own collider, not a made-up child.
			var sensor = interaction.GetComponent<cInteractionManager>();
			UnityEngine.Object.DestroyImmediate(interaction.transform.Find("mCollider").gameObject);
			sensor.mCollider = interaction;
		}
	}

	// The card table: six slots, the can't-place markers over them, four battle markers, each deck's
	// cards with their three stat texts, and the frame, background and element sprites; the deck
	// menu's five panel buttons, its picker cards and three deck presets of nine cards in a row.
	static void CardTable(cWindow_CardGame cg, cWindow_CardSelection cs)
	{
		cg.mCardSlots = new cCardSlot_GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			cg.mCardSlots[i] = Add<cCardSlot_GameObject>("slot" + i, cg.mTransform_CardSlots);
			cg.mCardSlots[i].transform.localPosition = new Vector3(i * 100 - 250, 0, 0);
			cg.mCardSlots[i].mCardStackingDistance.localPosition = new Vector3(0, 12, 0);
			Child("cantPlace" + i, cg.mTransform_CantPlaceContainer).AddComponent<cGUIModule_CanvasGroupFader>();
		}
		cg.mBattleMarkers = new cCardBattleMarker_GameObject[4];
		for (int i = 0; i < 4; i++) { cg.mBattleMarkers[i] = Add<cCardBattleMarker_GameObject>("marker" + i, cg.transform); }
		cg.mCardDeck_Player1.mIsPlayer1 = true;
		foreach (var d in new[] { cg.mCardDeck_Player1, cg.mCardDeck_Player2 })
		{
			d.mCards = new cCard_GameObject[cCardDeck.TOTAL_MAX_ONE_PLAYER];
			for (int i = 0; i < d.mCards.Length; i++) { d.mCards[i] = Card("card" + i, d.transform, i * 60 - 240); }
		}
		cg.mCardDeck_Player1.transform.localPosition = new Vector3(0, -300, 0);
		cg.mCardDeck_Player2.transform.localPosition = new Vector3(0, 300, 0);
		cg.mRarirtyFramesImages = Sprites(3);
		cg.mRarirtyFramesImages_SimplifiedHighContrast = Sprites(3);
		cg.mBackgroundImages = Sprites(4);
		cg.mElementImages = Sprites(8);

		cs.mMenuPanel_ButtonTransforms = Kids("menuButton", cs.transform, 5);
		Transform[] picks = Kids("pickCard", cs.mCardPicker_CardContainer_Transform, 8);
		for (int i = 0; i < 8; i++)
		{
			Fill(picks[i].gameObject.AddComponent<cCard_GameObject>(), 0);
			var rt = (RectTransform)picks[i];
			rt.localPosition = new Vector3(-450 + i % 4 * 110, 150 - i / 4 * 160, 0);
			rt.sizeDelta = new Vector2(100, 150);
		}
		foreach (var (name, x) in new[] { ("buttonPagePrev", -450), ("buttonPageNext", -340) })
		{
			var rt = (RectTransform)cs.mCardPicker_PagesystemTransform.Find(name);
			rt.localPosition = new Vector3(x, -150, 0);
			rt.sizeDelta = new Vector2(100, 50);
		}
		cs.mCardPickerGrid_TotalColsX = 4;
		cs.mCardPickerGrid_TotalRowsY = 2;
		cs.mDeckPicker_Card_ButtonTransform_AlsoContainsCardsAsChildren = Kids("deckPreset", cs.transform, 3);
		for (int i = 0; i < 3; i++)
		{
			var rt = (RectTransform)cs.mDeckPicker_Card_ButtonTransform_AlsoContainsCardsAsChildren[i];
			rt.localPosition = new Vector3(300, 250 - i * 110, 0);
			rt.sizeDelta = new Vector2(560, 100);
			for (int j = 0; j < 9; j++) { Card("c" + j, rt, j * 60 - 240); }
		}
		cs.mDeckPicker_ClearDeck_ButtonTransform = Kids("clear", cs.transform, 3);
		cs.mDeckPicker_DeckEmptyText = new TMPro.TextMeshProUGUI[3];
		cs.mDeckPicker_DeckCanvasFader = new cGUIModule_CanvasGroupFader[3];
		for (int i = 0; i < 3; i++)
		{
			cs.mDeckPicker_DeckEmptyText[i] = Child("empty" + i, cs.transform).AddComponent<TMPro.TextMeshProUGUI>();
			cs.mDeckPicker_DeckCanvasFader[i] = Add<cGUIModule_CanvasGroupFader>("fader" + i, cs.transform);
		}
	}

	static T Add<T>(string name, Transform parent) where T : Component
	{
		T c = Child(name, parent).AddComponent<T>();
		Fill(c, 0);
		return c;
	}

	static Transform[] Kids(string name, Transform parent, int n)
	{
		var a = new Transform[n];
		for (int i = 0; i < n; i++) { a[i] = Child(name + i, parent).transform; }
		return a;
	}

	static Sprite[] Sprites(int n)
	{
		var a = new Sprite[n];
		for (int i = 0; i < n; i++) { a[i] = Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), Vector2.zero); }
		return a;
	}

	static cCard_GameObject Card(string name, Transform parent, float x)
	{
		var c = Add<cCard_GameObject>(name, parent);
		c.mText_StatArray_Attack = new TMPro.TextMeshProUGUI[3];
		for (int i = 0; i < 3; i++) { c.mText_StatArray_Attack[i] = Child("stat" + i, c.transform).AddComponent<TMPro.TextMeshProUGUI>(); }
		c.transform.localPosition = new Vector3(x, 0, 0);
		((RectTransform)c.mImage_Background.transform).sizeDelta = new Vector2(56f, 80f);
		return c;
	}

	static void PrefabLayer(GameObject prefab, int layer)
	{
		if (prefab != null) { prefab.layer = layer; }
	}

	static void SharedWindows(Transform gui)
	{
		foreach (Type t in new[] { typeof(cWindow_Message), typeof(cWindow_Options), typeof(cWindow_SaveAnimation), typeof(cWindow_KeyboardRemap),
			typeof(cWindow_GamepadRemap), typeof(cWindow_JoypadAssign), typeof(cWindow_QuickMessage), typeof(cWindow_SuperMessage), typeof(cWindow_BigBlack) })
		{
			Window(t, gui);
		}
		// The options' Google Play pair sits in its group, which the options hide off Android.
		var options = gui.Find("cWindow_Options").GetComponent<cWindow_Options>();
		options.mT_Button_GooglePlay_SignIn.SetParent(options.mGameObject_GooglePlayServies.transform, false);
		options.mT_Button_GooglePlay_Achievements.SetParent(options.mGameObject_GooglePlayServies.transform, false);
	}

	// The camera: tagged MainCamera; past the launcher it also carries the pixel-perfect
	// component and cCamera, whose Update calls the state's init_StartAndLoadNowEverythingIsReady.
	static void Camera(bool withCCamera)
	{
		GameObject g = Root("Main Camera");
		g.tag = "MainCamera";
		g.transform.position = new Vector3(0f, 0f, -10f);
		g.AddComponent<Camera>().orthographic = true;
		if (withCCamera)
		{
			g.AddComponent<UnityEngine.U2D.PixelPerfectCamera>();
			g.AddComponent<cCamera>();
		}
	}

	// The GUI root: a canvas with the GUI manager.
	static Transform Gui()
	{
		GameObject g = Root("GUI", true);
		g.AddComponent<RectTransform>();
		g.AddComponent<Canvas>();
		g.AddComponent<cGUIManager>();
		g.AddComponent<ButtonGrid>();
		return g.transform;
	}

	// The layout pass for the buttons the scene leaves where the placeholder puts them (100x100 at their window's
	// centre): each frame, an open menu window's new such buttons take, in its click order, the next free cell of a
	// grid of 100x50 cells (the button 90x40) over the window's area, left to right from its top left; a cell is free
	// when no other button of the window covers it. The area is the window's laid-out backdrop, else 600x600 set at
	// the window's anchor as the window itself is. Each spot given is logged (screen pixels, the window at rest).
	class ButtonGrid : MonoBehaviour
	{
		static readonly Vector2 PLACEHOLDER = new Vector2(100f, 100f), CELL = new Vector2(100f, 50f), HALF = new Vector2(45f, 20f), AREA = new Vector2(600f, 600f);

		void LateUpdate()
		{
			for (int i = 0; i < cGUIManager.mWindowContainer_Total; i++) { if (cGUIManager.mWindowContainer[i].mWindowType != 0) { Place(cGUIManager.mWindowContainer[i]); } }
		}

		// A button of the window's own (not its backdrop or the window itself), and one still where the placeholder put it.
		static bool Own(cWindow w, cGUIButton b) => b != w.mButton_Backdrop && b.mRectTransform != null && b.mRectTransform != w.transform;
		static bool Unplaced(cWindow w, cGUIButton b) => Own(w, b) && b.mRectTransform.sizeDelta == PLACEHOLDER && (b.mRectTransform.position - w.transform.position).sqrMagnitude < 0.01f;

		static void Place(cWindow w)
		{
			// Most frames place nothing: look before building the lists.
			int first = 0;
			while (first < w.mButtons_Total && !Unplaced(w, w.mButtons[first])) { first++; }
			if (first == w.mButtons_Total) { return; }
			Transform wt = w.transform;
			var buttons = new List<cGUIButton>(w.mButtons).GetRange(0, w.mButtons_Total).FindAll(b => Own(w, b));
			var todo = buttons.FindAll(b => Unplaced(w, b));
			var taken = buttons.FindAll(b => !todo.Contains(b)).ConvertAll(b => (c: (Vector2)wt.InverseTransformPoint(b.getScreenCentre()), h: b.mPixelSizeHalf));
			RectTransform back = w.mButton_Backdrop?.mRectTransform;
			Vector2 half = back != null ? back.sizeDelta * 0.5f : Vector2.zero;
			Vector2 area = back != null && back.sizeDelta != PLACEHOLDER ? back.sizeDelta : AREA;
			Vector2 corner = new Vector2(-area.x, area.y) * 0.5f + Vector2.Scale(area * 0.5f - half, new Vector2(1f - 2f * w.mPositionAnchorX, 1f - 2f * w.mPositionAnchorY));
			int cols = Mathf.Max(1, (int)(area.x / CELL.x)), cell = 0;
			foreach (cGUIButton b in todo)
			{
				Vector2 c;
				do { c = corner + new Vector2((cell % cols + 0.5f) * CELL.x, -(cell / cols + 0.5f) * CELL.y); cell++; }
				while (taken.Exists(t => Mathf.Abs(t.c.x - c.x) < t.h.x + HALF.x && Mathf.Abs(t.c.y - c.y) < t.h.y + HALF.y));
				taken.Add((c, HALF));
				b.mRectTransform.sizeDelta = HALF * 2f;
				b.mRectTransform.position = wt.TransformPoint(c);
				b.recalcPixelSize();
				Vector2 at = w.mOnScreenPosition_FromWindowPositionSet + c;
				Debug.Log("layout: " + w.name + " " + Path(b.mRectTransform, wt) + " at " + (int)at.x + " " + (int)at.y);
			}
		}

		static string Path(Transform t, Transform root) => t.parent == root || t.parent == null ? t.name : Path(t.parent, root) + "/" + t.name;
	}

	static Component Window(Type t, Transform parent)
	{
		GameObject g = Child(t.Name, parent);
		g.AddComponent<RectTransform>();
		Component w = g.AddComponent(t);
		Fill(w, 0);
		if (mLayout.TryGetValue(t, out var layout)) { Layout(g.transform, layout); }
		return w;
	}

	// Where the scene puts the buttons a script clicks: child path, then x, y (pixels from the
	// window's centre; a window sits where its anchors put it) and width, height. Unlisted children
	// sit at the window's centre, but for a menu window's buttons, which ButtonGrid gives cells.
	static readonly Dictionary<Type, object[]> mLayout = new Dictionary<Type, object[]>
	{
		{ typeof(cWindow_MainMenu_GameSaveSlots), new object[] {
			"mT_SlotContainer/slot0", -450, 0, 250, 300,  "mT_SlotContainer/slot1", -150, 0, 250, 300,  "mT_SlotContainer/slot2", 150, 0, 250, 300,  "mT_SlotContainer/slot3", 450, 0, 250, 300,
			"buttonBack", -450, -280, 200, 60,  "buttonDelete", 150, -280, 200, 60,  "buttonEnterGame", 450, -280, 200, 60,  "buttonSubmit", 450, -280, 200, 60,
			"mPlayerCreationModule/mButton_Name_TRANSFORM", 0, 200, 300, 60,  "mPlayerCreationModule/mButton_HairType_TRANSFORM", 0, 120, 300, 60,
			"mPlayerCreationModule/mButton_HairColor_TRANSFORM", 0, 40, 300, 60,  "mPlayerCreationModule/mButton_SkinColor_TRANSFORM", 0, -40, 300, 60,
			"mPlayerCreationModule/mButton_Voice_TRANSFORM", 0, -120, 300, 60,  "mPlayerCreationModule/mImage_ColorValue_Hair", 200, 40, 60, 60,
			"mPlayerCreationModule/mImage_ColorValue_Skin", 200, -40, 60, 60,  "mPlayerCreationModule/mSpineEntity_TRANSFORM", -300, 0, 100, 100,
			"mPlayerCreationModule/mModeButton_HardMode/mTickImage", -450, 200, 60, 60,  "mPlayerCreationModule/mModeButton_PermaDeath/mTickImage", -450, 120, 60, 60,
			"mPlayerCreationModule/mModeButton_SpeedRun/mTickImage", -450, 40, 60, 60,  "mPlayerCreationModule/mModeButton_RogueLike/mTickImage", -450, -40, 60, 60 } },
		{ typeof(cWindow_Inventory_Player), InvLayout() },
		{ typeof(cWindow_Inventory_Other), InvLayout() },
		{ typeof(cWindow_Hotbar), HotbarLayout() },
		{ typeof(cWindow_Shop), new object[] {
			"backdrop", 0, 0, 400, 200,  "buttonClose", 170, 70, 40, 40,  "slots/slot_0", -140, 0, 56, 56,  "slots/slot_1", -70, 0, 56, 56,  "slots/slot_2", 0, 0, 56, 56,
			"slots/slot_3", 70, 0, 56, 56,  "slots/slot_4", 140, 0, 56, 56 } },
		{ typeof(cWindow_ShopConfirm), new object[] {
			"backdrop", 0, 0, 500, 300,  "slot", 0, 80, 56, 56,  "buttonLess", -120, 0, 60, 50,  "buttonMore", 0, 0, 60, 50,  "buttonMax", 120, 0, 60, 50,
			"buttonOK", -100, -100, 160, 60,  "buttonCancel", 100, -100, 160, 60 } },
		{ typeof(cWindow_Rewards), new object[] {
			"backdrop", 0, 0, 900, 400,  "buttonClose", 420, 170, 40, 40,  "buttonSubmit", 0, -160, 200, 60,  "choiceContainer/Child0/bkg", 0, 0, 250, 250,
			"choiceContainer/Child0/buttonConfirm", 0, -80, 200, 60,  "choiceContainer/Child1/bkg", 0, 0, 250, 250,  "choiceContainer/Child1/buttonConfirm", 0, -80, 200, 60,
			"choiceContainer/Child2/bkg", 0, 0, 250, 250,  "choiceContainer/Child2/buttonConfirm", 0, -80, 200, 60,  "choiceContainer/Child0/buttonItemSlot", 0, 40, 56, 56,
			"choiceContainer/Child1/buttonItemSlot", 0, 40, 56, 56,  "choiceContainer/Child2/buttonItemSlot", 0, 40, 56, 56 } },
		{ typeof(cWindow_Literature), new object[] { "backdrop", 0, 0, 800, 500,  "buttonClose", 370, 220, 40, 40 } },
		{ typeof(cWindow_Ability), AbilityLayout() },
		{ typeof(cWindow_Dialogue), new object[] {
			"textParent_Choices/Child0", 0, -40, 400, 50,  "textParent_Choices/Child1", 0, -100, 400, 50,  "textParent_Choices/Child2", 0, -160, 400, 50,
			"textParent_Choices/Child3", 0, -220, 400, 50,  "textParent_Choices/Child4", 0, -280, 400, 50,  "textParent_Choices/Child5", 0, -340, 400, 50 } },
		{ typeof(cWindow_QuestLog), QuestLogLayout() },
		{ typeof(cWindow_CardSelection), new object[] {
			"mCardPicker_CardInfo_UseCard_ButtonTransform", 300, -200, 200, 60,  "mAcceptCards_ButtonTransform_P1", 300, -300, 200, 60 } },
		{ typeof(cWindow_Message), new object[] {
			"backdrop", 0, 0, 800, 400,  "buttonOK", -150, -150, 200, 60,  "buttonNo", 150, -150, 200, 60,  "onScreenKeyboard", 0, 700, 100, 100 } },
		{ typeof(cWindow_Crafting), new object[] {
			"backdrop", 0, 0, 500, 600,  "buttonClose", 220, 270, 40, 40,  "buttonRecipe", 0, 220, 200, 50,  "slots/slot0", -175, 120, 60, 60,
			"slots/slot1", -105, 120, 60, 60,  "slots/slot2", -35, 120, 60, 60,  "slots/slot3", 35, 120, 60, 60,  "slots/slot4", 105, 120, 60, 60,
			"slots/slot5", 175, 120, 60, 60,  "buttonQuantityDown", -80, 30, 60, 50,  "buttonQuantityUp", 80, 30, 60, 50,  "buttonStart", 0, -80, 200, 60,
			"buttonAction", 0, -160, 200, 60,  "buttonCancel", -120, -240, 200, 60,  "buttonCollect", 120, -240, 200, 60 } },
		{ typeof(cWindow_Enchanting), new object[] {
			"backdrop", 0, 0, 500, 400,  "buttonClose", 220, 170, 40, 40,  "slotItem", 0, 100, 60, 60,  "gems/slot0", -140, 0, 60, 60,  "gems/slot1", -70, 0, 60, 60,
			"gems/slot2", 0, 0, 60, 60,  "gems/slot3", 70, 0, 60, 60,  "gems/slot4", 140, 0, 60, 60,  "buttonConfirm", 0, -140, 200, 60 } },
		{ typeof(cWindow_Options), new object[] {
			"backdrop", 0, 0, 1000, 600,  "mT_Button_Save", -300, 250, 200, 60,  "mT_Button_Command", -300, 170, 200, 60,  "mT_Button_Credits", -300, 90, 200, 60,
			"mT_Button_DeathSpawn", -300, 10, 200, 60,  "mT_Button_ExitGame", -300, -70, 200, 60,  "mT_Button_Submit", -300, -250, 200, 60,
			"mT_Button_CameraShake", 300, 250, 200, 60,  "mT_Button_Input_Vibration", 300, 170, 200, 60,  "mT_Button_Input_InverseCombat", 300, 90, 200, 60,
			"mT_Button_Input_KeyboardRemap", 300, 10, 200, 60,  "mT_Button_Input_ControllerRemap", 300, -70, 200, 60,  "mT_Button_GUI_SCale", 300, -150, 200, 60,
			"mT_Button_Slider_Music", 0, 100, 200, 40,  "mT_Button_Slider_SFX", 0, 0, 200, 40 } },
		{ typeof(cWindow_Fullmap), new object[] {
			"backdrop", 0, 0, 1000, 700,  "mImage_Map", 0, 0, 700, 700,  "mTransform_ButtonClose", 470, 320, 40, 40,  "mTransform_ButtonContext_Places", -450, 300, 80, 40,
			"mTransform_ButtonContext_Fishing", -450, 250, 80, 40,  "mT_Button_IconsShow", -450, -300, 80, 40,  "mT_Button_ZoomPlus", 450, -250, 40, 40,
			"mT_Button_ZoomMinus", 450, -300, 40, 40,  "mTransform_Cursor_Player", 0, 0, 16, 16,  "mTransform_Cursor_QuestTarget", 0, 0, 16, 16,
			"mTransform_Cursor_QuestOrigin", 0, 0, 16, 16,  "mTransform_CursorSet_POI/Child0", 0, 0, 16, 16,  "mTransform_CursorSet_FishingArea/Child0", 0, 0, 16, 16 } },
	};

	// An inventory window: a 400x400 backdrop holding its 30 slots, 6 a row, 60 pixels apart.
	static object[] InvLayout()
	{
		var l = new List<object> { "backdrop", 0, 0, 400, 400, "buttonClose", 170, 170, 40, 40, "buttonTakeAll", 0, -170, 120, 40 };
		for (int i = 0; i < cWindow_Inventory.SLOTS_PER_PAGE; i++) { l.AddRange(new object[] { "slots/slot_" + i, -150 + i % 6 * 60, 120 - i / 6 * 60, 56, 56 }); }
		return l.ToArray();
	}

	// The ability window: a 400x400 backdrop holding four rows of four ability items (a row's children are its items).
	static object[] AbilityLayout()
	{
		var l = new List<object> { "backdrop", 0, 0, 400, 400 };
		for (int i = 0; i < 16; i++) { l.AddRange(new object[] { "container/row" + i / 4 + "/item" + i % 4, -105 + i % 4 * 70, 100 - i / 4 * 70, 60, 60 }); }
		return l.ToArray();
	}

	// The hotbar: its ten keyboard slots in a row along the bottom of the screen.
	static object[] HotbarLayout()
	{
		var l = new List<object> { "backdrop", 0, 0, 700, 80 };
		for (int i = 0; i < cGameSettings.GUI_HOTBAR_TOTALSLOTS_NORMAL; i++) { l.AddRange(new object[] { "mSubContainer_Normal/mTransform_SlotContainer/Child" + i, -315 + i * 70, 0, 60, 60 }); }
		return l.ToArray();
	}

	// The quest log: a 400x600 backdrop, its close button and eight quest rows, each with its map button at the right.
	static object[] QuestLogLayout()
	{
		var l = new List<object> { "backdrop", 0, 0, 400, 600, "buttonClose", 170, 270, 40, 40 };
		for (int i = 0; i < cWindow_QuestLog.QUESTS_PER_PAGE; i++) { l.AddRange(new object[] { "quests/quest_" + i, -30, 200 - i * 60, 300, 50, "quests/quest_" + i + "/buttonMap", 170, 0, 40, 40 }); }
		return l.ToArray();
	}

	static T[] Rows<T>(Transform parent, string name, int n) where T : Component
	{
		var a = new T[n];
		for (int i = 0; i < n; i++) { a[i] = Child(name + i, parent).GetComponent<T>(); }
		return a;
	}

	static void Layout(Transform window, object[] l)
	{
		for (int i = 0; i + 4 < l.Length; i += 5)
		{
			var rt = window.Find((string)l[i]).gameObject.AddComponent<RectTransform>();
			rt.localPosition = new Vector3((int)l[i + 1], (int)l[i + 2], 0f);
			rt.sizeDelta = new Vector2((int)l[i + 3], (int)l[i + 4]);
		}
	}

	// Terrain and map-object sprites come from a bank: one variation per entry, blank sprites.
	static void SpriteBank(Component db, string name)
	{
		var bank = ScriptableObject.CreateInstance<cSpriteBank>();
		bank.name = name;
		bank.mNumVariationsHere = new int[SPRITEBANK_SIZE];
		bank.mSprites = new Sprite[SPRITEBANK_SIZE];
		for (int i = 0; i < SPRITEBANK_SIZE; i++)
		{
			bank.mNumVariationsHere[i] = 1;
			bank.mSprites[i] = Resources.Load<Sprite>("Scenes/" + name + "_" + i);
		}
		if (db is DBTerrain t) { t.mSpriteBank = bank; } else { ((DBMapObject)db).mSpriteBank = bank; }
	}

	static GameObject Root(string name, bool placeholder = false)
	{
		GameObject g = placeholder ? UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Scenes/" + name)) : new GameObject(name);
		g.name = name;
		g.SetActive(false);
		mRoots.Add(g);
		return g;
	}

	static GameObject Child(string name, Transform parent)
	{
		GameObject g = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Scenes/" + name));
		g.name = name;
		if (parent is RectTransform) { g.AddComponent<RectTransform>(); }
		g.transform.SetParent(parent, false);
		return g;
	}

	/// <summary>
	/// Sets the inspector fields the placeholders leave empty: a game component field gets a child
	/// carrying that component, a game asset field a new asset, and a serializable plain-class
	/// field a new instance whose engine fields get placeholder children (Unity never leaves
	/// those null). Windows and collections are scene singletons and are set by the builders.
	/// </summary>
	static void Fill(object o, int depth, Transform owner = null)
	{
		owner = owner ?? ((Component)o).transform;
		for (Type t = o.GetType(); t != null && t.Assembly == mGame; t = t.BaseType)
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (f.IsInitOnly || f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.GetValue(o) != null) { continue; }
				Type ft = f.FieldType;
				object v = null;
				if (ft.IsAbstract || ft.IsArray || ft.IsValueType || ft == typeof(string)) { continue; }
				if (ft.Assembly != mGame)
				{
					// Engine types: placeholder components fill their own; plain classes need it done here.
					if (o is Component || !typeof(UnityEngine.Object).IsAssignableFrom(ft)) { continue; }
					if (ft == typeof(GameObject)) { v = Child(f.Name, owner); }
					else if (typeof(Component).IsAssignableFrom(ft)) { v = Child(f.Name, owner).GetComponent(ft); }
					else { v = Resources.Load("Scenes/" + f.Name, ft); }
				}
				else if (typeof(Component).IsAssignableFrom(ft))
				{
					if (depth > 2 || typeof(cWindow).IsAssignableFrom(ft) || ft == typeof(cPlayerWindowCollection) || ft == typeof(cSmartBoxContainer)) { continue; }
					Component c = Child(f.Name, owner).AddComponent(ft);
					Fill(c, depth + 1);
					v = c;
				}
				else if (typeof(ScriptableObject).IsAssignableFrom(ft)) { v = ScriptableObject.CreateInstance(ft); }
				else if (depth <= 2 && ft.IsDefined(typeof(SerializableAttribute), false) && ft.GetConstructor(Type.EmptyTypes) != null)
				{
					v = Activator.CreateInstance(ft);
					Fill(v, depth + 1, Child(f.Name, owner).transform);
				}
				if (v != null) { f.SetValue(o, v); }
			}
		}
	}
}
