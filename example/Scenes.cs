// The scenes as the editor would build them: names, places, insets (at the design resolution of
// GUIUtils), tags, sizes, prefabs and the fields the inspector sets. The art is blank.
using System.Linq;
using UnityEngine;

public static partial class Game {
	/// <summary>
	/// One texture object shared by every GUITexture that Gui makes.
	/// </summary>
	static readonly Texture Blank = new Texture { name = "blank" };

	static GameObject Obj(string name, float x, float y, float z, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		// The parent goes first because its setter keeps the world position; set after it, x, y
		// and z would be taken as world coordinates.
		if (parent) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	// A texture centred on its viewport position.
	static GUITexture Gui(string name, float x, float y, float width, float height, GameObject parent = null)
	{
		GUITexture t = Obj(name, x, y, 0, parent).AddComponent<GUITexture>();
		// The inset is in design pixels and centred. For highway, Rect(-100, -100, 200, 200)
		// becomes (-80, -80, 160, 160) after FindAndFit on the stub's 800 by 480 screen. At
		// viewport (0.2, 0.5) it then spans x 80 to 240 and y 160 to 320.
		t.pixelInset = new Rect(-width / 2, -height / 2, width, height);
		t.texture = Blank;
		return t;
	}

	static BoxCollider Box(GameObject g, float x, float y, float z)
	{
		BoxCollider box = g.AddComponent<BoxCollider>();
		box.size = new Vector3(x, y, z);
		return box;
	}

	// Clickable in 3D: a box collider and touchEvents.
	static GameObject Button(GameObject g)
	{
		// Game.Click makes an object the mouse target, which gets OnMouseDown, only when it has
		// this collider.
		Box(g, 1, 1, 1);
		g.AddComponent<touchEvents>();
		return g;
	}

	static AudioClip Clip(string name) => new AudioClip { name = name };

	static void Configs()
	{
		// gameConfigs.runActions gets CBMessages by GetComponent on its own object, so both belong
		// on this one object.
		GameObject g = Obj("gameConfigs", 0, 0, 0);
		g.AddComponent<gameConfigs>();
		g.AddComponent<CBMessages>();
	}

	// The buttons start where menuScript.Levelsel sends them, off the screen.
	static void Menu()
	{
		GameObject dummy = Obj("dummy", 0, 0, 0);
		menuScript m = Obj("menuScript", 0, 0, 0).AddComponent<menuScript>();
		m.gameObject.AddComponent<AudioSource>();
		m.buttonsound = Clip("button");
		m.ScreenWidth = GUIUtils.ScreenWidth;
		m.ScreenHeight = GUIUtils.ScreenHeight;
		// With a centred inset the screen centre is the position times the screen size: 1.5 × 800
		// = 1200 is past the right edge, so Game.Click refuses play until it moves.
		m.play = Gui("play", 1.5f, 0.5f, 160, 80, dummy);
		m.store = Gui("store", 0.2f, -1.5f, 120, 80, dummy);
		m.moregames = Gui("moregames", 0.4f, -1.5f, 120, 80, dummy);
		m.settings = Gui("settings", 0.6f, -1.5f, 120, 80, dummy);
		m.achievements = Gui("achievements", 0.1f, 1.5f, 100, 60, dummy);
		m.leaderboard = Gui("leaderboard", 0.25f, 1.5f, 100, 60, dummy);
		m.title = Gui("title", 1.5f, 0.75f, 400, 100).gameObject;
		Button(m.play.gameObject);
		Configs();
	}

	static void Levels()
	{
		// LevelSelection finds these three by exact name through GUIUtils.FindAndFit, whose
		// GameObject.Find skips inactive objects.
		Obj("LevelSelection", 0, 0, 0).AddComponent<LevelSelection>();
		Button(Gui("highway", 0.2f, 0.5f, 200, 200).gameObject);
		Button(Gui("city", 0.5f, 0.5f, 200, 200).gameObject);
		Button(Gui("snow", 0.8f, 0.5f, 200, 200).gameObject);
	}

	static void Bikes()
	{
		PlayerSelection s = Obj("PlayerSelection", 0, 0, 0).AddComponent<PlayerSelection>();
		s.gameObject.AddComponent<AudioSource>();
		s.button = Clip("button");
		s.button1 = Clip("button1");
		s.play = new Texture { name = "play" };
		s.buy = new Texture { name = "buy" };
		s.players = Enumerable.Range(1, 5).Select(i => Obj("player" + i, 0, 0, 10)).ToArray();
		Gui("left", 0.1f, 0.5f, 100, 100);
		Gui("right", 0.9f, 0.5f, 100, 100);
		Gui("play", 0.8f, 0.12f, 200, 80);
		Gui("back", 0.08f, 0.9f, 80, 80);
		Gui("store", 0.92f, 0.9f, 80, 80);
		Gui("plus_btn", 0.7f, 0.9f, 80, 80);
		Gui("selectbike", 0.5f, 0.9f, 300, 60);
		Gui("avb", 0.5f, 0.75f, 300, 60);
		for (int i = 1; i <= 5; i++) {
			// Each kind's five textures share one rect.
			Gui("buy" + i, 0.5f, 0.3f, 200, 60);
			Gui("c" + i, 0.5f, 0.2f, 200, 60);
			Gui("p" + i, 0.3f, 0.12f, 200, 80);
		}
		Obj("coinstext", 0.55f, 0.9f, 0).AddComponent<GUIText>();
		bikeselection row = Obj("bikeselection", 0, 0, 0).AddComponent<bikeselection>();
		row.Allbyk = Obj("Allbyk", 0, 0, 0);
		// The bikes stand 20 apart under Allbyk, from bike 1 at x 0 to bike 5 at x 80.
		for (int i = 1; i <= 5; i++) Button(Obj("bike " + i, 20 * (i - 1), 0, 0, row.Allbyk));
		Button(Obj("Left", -10, 0, -5));
		Button(Obj("Right", 10, 0, -5));
	}

	/// <summary>
	/// Load walks only the roots, so a prefab gets no Awake at load, while each clone made by
	/// Instantiate gets its own.
	/// </summary>
	static GameObject Prefab(GameObject g)
	{
		Engine.Prefab(g);
		return g;
	}

	// An enemy vehicle with a wider "miss" box around it.
	static GameObject Vehicle(string name, float length)
	{
		GameObject v = Obj(name, 0, 0, 150);
		v.tag = "enemy";
		Box(v, 2, 2, length);
		v.AddComponent<Rigidbody>();
		v.AddComponent<goBaby>();
		// Against the rider's 1-wide box, the body overlaps within 1.5 in x and the miss box
		// within 3.5. Because they share one Rigidbody, a vehicle's two boxes never trigger each
		// other.
		Box(Obj("miss", 0, 0, 0, v), 6, 2, length).gameObject.tag = "miss";
		return Prefab(v);
	}

	// One scene for highway, city and snow. cameraswitch is built first so that it holds traffic
	// and tilt before their Start.
	static void Ride()
	{
		cameraswitch cs = Obj("cameraswitch", 0, 0, 0).AddComponent<cameraswitch>();
		Configs();
		cs.c1 = Obj("Intro Camera", 0, 10, -25).AddComponent<Camera>();
		GameObject cam = Obj("Main Camera", 0, 5, -12);
		cs.c2 = cam.AddComponent<Camera>();
		cs.g1 = Obj("ready", 0, 0, 0);
		TextMesh score = Obj("SCORE", -3, 8, 10).AddComponent<TextMesh>();
		cs.tScore = score.gameObject;
		Obj("Score", -6, 8, 10).AddComponent<TextMesh>().text = "Score";
		// A z of 500 leaves the screen rects of its GUITextures alone, as GetScreenRect reads only
		// x and y.
		GameObject hud = Obj("HUD", 0, 0, 500);
		Gui("nearmiss", 0.5f, 0.7f, 300, 80, hud);

		GameObject bike = Obj("bike", 0, 0, 0);
		bike.AddComponent<Rigidbody>();
		// With this box off, the rider's box stands in for the bike. The rider has no Rigidbody of
		// its own, so its trigger messages also reach the bike.
		Box(bike, 1, 2, 2).enabled = false;
		bike.AddComponent<AudioSource>();
		tilt1 t1 = cs.T1 = bike.AddComponent<tilt1>();
		t1.button = Clip("nearmiss");
		t1.players = Enumerable.Range(1, 5).Select(i => Obj("bike" + i, 0, 0, 0, bike)).ToArray();
		Obj("front wheel", 0, 0, 1, bike).AddComponent<rotater>().speed = 720;
		Obj("back wheel", 0, 0, -1, bike).AddComponent<rotater>().speed = 720;
		cam.AddComponent<CAMMOVE>().target = bike.transform;
		GameObject rider = Obj("rider", 0, 0, 0, bike);
		rider.tag = "Player";
		Box(rider, 1, 2, 2);
		rider.AddComponent<AudioSource>();
		gameover go = rider.AddComponent<gameover>();
		go.players = t1.players;
		go.ragdoll = Obj("ragdoll", 0, 1, 0, bike);
		Obj("Bip001", 0, 0, 0, go.ragdoll).AddComponent<Rigidbody>();
		go.ragdoll.SetActive(false);
		go.TC = cs;
		go.crash = Clip("crash");
		go.coinsound = Clip("coin");

		Button(Gui("PBUTTON", 0.95f, 0.92f, 80, 80, hud).gameObject);
		go.Ptext = Obj("Ptext", 0, 0, 0, hud);
		// Placed under Ptext, these three vanish from GameObject.Find, and so from Game.Click,
		// whenever Ptext is inactive.
		Button(Gui("RESUME", 0.5f, 0.6f, 200, 60, go.Ptext).gameObject);
		Button(Gui("MENU", 0.5f, 0.45f, 200, 60, go.Ptext).gameObject);
		Button(Gui("try again", 0.5f, 0.3f, 200, 60, go.Ptext).gameObject);

		cs.sp = Obj("traffic", 0, 0, 0).AddComponent<randomtraffic>();
		cs.sp.vehicles = new[] { Vehicle("car", 4), Vehicle("truck", 8), Vehicle("bus", 10) };
		// Objectspeed stays 0 here, so Floating moves nothing while it does.
		Obj("scenery", 0, 0, 0).AddComponent<Floating>();
		GameObject road = Obj("road", 0, -1, 0);
		road.AddComponent<Renderer>();
		LoopingPath path = road.AddComponent<LoopingPath>();
		path.speed = 30;
		// At speed 30 the road moves 0.6 a frame. After about 167 frames, 3.3 seconds at timeScale
		// 1, it has gone 100 and jumps forward.
		path.length = 100;
		road.AddComponent<runimage>();

		GameObject coin = Obj("coin", 0, 0, 0);
		coin.tag = "Coin";
		Box(coin, 1, 1, 1);
		coin.AddComponent<rotater1>().speed = 180;
		coin.AddComponent<goBaby>();
		GameObject nitro = Prefab(Obj("nitro", 0, 0, 0));
		nitro.AddComponent<goBaby>();
		GameObject pickup = Obj("nitro pickup", 0, 0, 0);
		pickup.tag = "boost";
		Box(pickup, 1, 1, 1);
		pickup.AddComponent<AudioSource>();
		boost_level boost = pickup.AddComponent<boost_level>();
		boost.nitro = nitro;
		boost.effects = Prefab(Obj("nitro effects", 0, 0, 0));
		boost.nitrohit = Clip("nitro");
		pickup.AddComponent<goBaby>();
		spawner items = Obj("spawner", 0, 0, 0).AddComponent<spawner>();
		items.items = new[] { Prefab(coin), Prefab(pickup) };
		// The lanes sit at x -4, 0 and 4, at the vehicles' starting z of 150, and stay in the
		// scene.
		items.spawnPoints = new[] { -4f, 0f, 4f }.Select(x => Obj("spawn point", x, 0, 150).transform).ToArray();

		// destroy gets the same SCORE TextMesh that cameraswitch holds as tScore.
		destroy kill = Box(Obj("kill zone", 0, 0, -20), 40, 10, 2).gameObject.AddComponent<destroy>();
		kill.Tmoney = Obj("money", 3, 8, 10).AddComponent<TextMesh>();
		kill.TScore = score;
		Box(Obj("kill zone all", 0, 0, -30), 40, 10, 2).gameObject.AddComponent<destroyall>();
	}

	static void Complete()
	{
		// This scene has only a MENU button and adds no script.
		Button(Gui("MENU", 0.5f, 0.5f, 200, 80).gameObject);
	}
}
