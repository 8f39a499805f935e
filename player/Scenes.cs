// The host's part, which the Unity editor's scene and prefab files held: scene 0 (the launch
// screen), scene 1 (main menu, level picker and game) with their inspector wiring, and the prefabs
// that the scripts load. Sizes are in world units, 100 screen pixels each.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		// Start loads index 0, the launch screen.
		Engine.Scenes = new System.Action[] { LaunchScene, MainScene };
		// Register marks each built object and its children as assets outside the scene; the game
		// uses Instantiate copies.
		Engine.Register("Prefab/MainSceneBg", Quad("MainSceneBg", "Arts/mainMenuBg"));
		Engine.Register("Prefab/levelSceneBG", Quad("levelSceneBG", "Arts/levelSceneBg"));
		Engine.Register("Prefab/PlayArea", Quad("PlayArea", null));

		GameObject bow = Quad("Bow", "Arts/bow");
		// Only the bow, not the play area, has a collider, so only it answers Arrow's press; its
		// box is 0.8 by 1.2 units.
		bow.AddComponent<Collider>();
		bow.transform.localScale = new Vector3(0.8f, 1.2f, 1);
		Engine.Register("Prefab/Bow", bow);

		// Health's FindChild calls need "Rope" and "man"/"body" beside the meter; the meter's
		// height is the full-meter limit.
		GameObject man = new GameObject("Man");
		// The rope's box runs from 0.5 to 2.0 units above the man, just clear of the body's, which
		// reaches 0.4.
		Part(man, "Rope", new Vector3(0, 1.25f, 0), new Vector3(0.05f, 1.5f, 1)).AddComponent<Collider>();
		// Arrow reaches the body as man/body; scale isn't inherited here, so the body's box is its
		// own 0.4 by 0.8.
		Part(Part(man, "man", new Vector3(), new Vector3(1, 1, 1)), "body", new Vector3(), new Vector3(0.4f, 0.8f, 1)).AddComponent<Collider>();
		Part(man, "Meter", new Vector3(0.35f, 0, 0), new Vector3(0.1f, 1, 1)).AddComponent<Health>();
		Engine.Register("Prefab/Man", man);

		GameObject arrow = Quad("Arrow", null);
		arrow.tag = "arrow";
		arrow.AddComponent<Collider>();
		// Kinematic, it stays put and Arrow's flight test skips it until the release clears this
		// flag.
		arrow.AddComponent<Rigidbody>().isKinematic = true;
		arrow.transform.localScale = new Vector3(0.4f, 0.1f, 1);
		Engine.Register("Prefab/Arrow", arrow);
	}

	static void LaunchScene()
	{
		Camera();
		new GameObject("LoadedScreens").AddComponent<LoadedScreens>();
		new GameObject("LaunchScreen").AddComponent<LaunchScreen>();
	}

	static void MainScene()
	{
		// At z -10, the screen points taken at depth 10 land on z 0, inside the bow's
		// one-unit-deep box.
		Camera().transform.position = new Vector3(0, 0, -10);
		new GameObject("Directional light");
		GameObject sound = new GameObject("SoundManger");
		sound.AddComponent<AudioSource>();
		new GameObject("LifeLost").AddComponent<GUIText>();
		GameObject menu = new GameObject("MainSceneManager");
		GameObject levels = new GameObject("LevelManager");
		GameObject game = new GameObject("GameManager");
		// Inactive, their scripts get no Awake, Start or Update until SetActive(true) wakes them.
		levels.SetActive(false);
		game.SetActive(false);

		// Scene loading holds every Awake until this builder returns, so the wiring below is done
		// before any script wakes.
		MainSceneManager lmenu = menu.AddComponent<MainSceneManager>();
		lmenu._LevelManager = levels;
		lmenu._SoundManager = sound;
		lmenu.mCrediteTexture = Art("Arts/credits");
		lmenu.mMainmenuBgImage = Art("Arts/mainMenuBg");

		LevelManager llevels = levels.AddComponent<LevelManager>();
		llevels._GameManager = game;
		llevels._MainSceneManger = menu;
		llevels._SoundManager = sound;
		llevels._sUpEnable = Art("Arts/upEnable");
		llevels._sUpDisable = Art("Arts/upDisable");
		llevels._sDownEnable = Art("Arts/downEnable");
		llevels._sDownDisable = Art("Arts/downDisable");
		llevels._UpTexture = llevels._sUpEnable;
		llevels._DownTexture = llevels._sDownEnable;
		llevels._tStar = Art("star");
		llevels._tStarbase = Art("starBase");

		// These five share one object through GetComponent; this order is the order each frame
		// sends them Update and OnGUI.
		game.AddComponent<ObjectCount>();
		GameSceneGUI lgui = game.AddComponent<GameSceneGUI>();
		lgui._levelManager = levels;
		lgui._pauseBg = Art("Arts/pauseBg");
		game.AddComponent<Arrow>();
		game.AddComponent<XMLHandlerScript>();
		game.AddComponent<GameplayScene>();
	}

	static GameObject Camera()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		return camera;
	}

	static GameObject Quad(string name, string texture)
	{
		GameObject quad = new GameObject(name);
		quad.AddComponent<Renderer>().material.mainTexture = texture == null ? null : Art(texture);
		return quad;
	}

	static GameObject Part(GameObject parent, string name, Vector3 position, Vector3 scale)
	{
		GameObject part = new GameObject(name);
		// Set before the local position, which is then taken from the parent's position.
		part.transform.parent = parent.transform;
		part.transform.localPosition = position;
		part.transform.localScale = scale;
		return part;
	}

	static Texture2D Art(string path)
	{
		return Resources.Load(path) as Texture2D;
	}
}
