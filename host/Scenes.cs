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
		// The map windows hold a map image in the scene.
		gui.Find("cWindow_Minimap/rawImageMap").GetComponent<UnityEngine.UI.RawImage>().texture = new Texture2D(1000, 1000);
		gui.Find("cWindow_Fullmap").GetComponent<cWindow_Fullmap>().mImage_Map.sprite = Sprite.Create(new Texture2D(1000, 1000), new Rect(0, 0, 1000, 1000), new Vector2(0.5f, 0.5f));
		// Player one's window collection; its Awake snapshots the window fields, so they are set first.
		GameObject pwc = Child("PlayerWindowCollection", gui);
		var collection = pwc.AddComponent<cPlayerWindowCollection>();
		foreach (FieldInfo f in typeof(cPlayerWindowCollection).GetFields())
		{
			if (typeof(cWindow).IsAssignableFrom(f.FieldType)) { f.SetValue(collection, Window(f.FieldType, pwc.transform)); }
		}
		// The player menu's six main buttons (a placeholder's GetChild(i) makes children up to i).
		pwc.transform.Find("cWindow_PlayerMenu/mainButtons").GetChild(5);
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

	static void SharedWindows(Transform gui)
	{
		foreach (Type t in new[] { typeof(cWindow_Message), typeof(cWindow_Options), typeof(cWindow_SaveAnimation), typeof(cWindow_KeyboardRemap),
			typeof(cWindow_GamepadRemap), typeof(cWindow_JoypadAssign), typeof(cWindow_QuickMessage), typeof(cWindow_SuperMessage), typeof(cWindow_BigBlack) })
		{
			Window(t, gui);
		}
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
		return g.transform;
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
	// window's centre; windows sit at the screen centre) and width, height. Unlisted children sit
	// at the window's centre.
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
		{ typeof(cWindow_Message), new object[] {
			"backdrop", 0, 0, 800, 400,  "buttonOK", -150, -150, 200, 60,  "buttonNo", 150, -150, 200, 60,  "onScreenKeyboard", 0, 700, 100, 100 } },
	};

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
