/*
 * Plays the game end to end under xUnit. The constructor resets captured console output, saved
 * prefs and the chosen bike, then starts the game. Each test then feeds text commands (waits,
 * clicks, steering) through Game.Command, or loads a scene directly, and checks scene names,
 * object positions, shown texts and logged lines. The tests share static game state, so the
 * assembly attribute turns off parallel runs. Many checks search the captured console text, so
 * both the order and the number of log lines matter.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job, then the rules they rest on; each plays the example's
// scenes through its commands, as a player would.
public class Jobs {
	/// <summary>
	/// Holds everything the game writes to the console during one test; assertions search it for
	/// scene changes and service calls.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit builds a new instance for each test, so this reset runs before every test. The console
	/// is redirected before Game.Start so the start-up logs are captured, and prefs are cleared so
	/// coins or unlocks saved by an earlier test do not carry over.
	/// </summary>
	public Jobs()
	{
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		PlayerSelection.player = 1;
		PlayerSelection.player2buyed = PlayerSelection.player3buyed = 0;
		Game.Start();
	}

	static void Run(params string[] lines) { foreach (string line in lines) Game.Command(line); }
	static void Load(string scene) { Application.LoadLevel(scene); Engine.Frame(); }
	static GameObject Find(string name) => Engine.FindAny(name);
	static Vector3 At(string name) => Find(name).transform.position;
	/// <summary>
	/// Uses a TextMesh's text when the object has one; otherwise the null-conditional yields null
	/// and the guiText text is read instead.
	/// </summary>
	static string Text(string name) => Find(name).GetComponent<TextMesh>()?.text ?? Find(name).guiText.text;
	/// <summary>
	/// Copies are placed at y = 0 with no rotation, so tests choose only x and z.
	/// </summary>
	static GameObject Spawn(GameObject prefab, float x, float z) => (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(x, 0, z), Quaternion.identity);
	/// <summary>
	/// The first vehicle prefab in the traffic object's list serves as the template for cars
	/// spawned in front of the bike.
	/// </summary>
	static GameObject Car => Find("traffic").GetComponent<randomtraffic>().vehicles[0];

	[Fact]
	public void Start_fits_and_slides_in_the_menu_and_shows_its_ad()
	{
		Run("wait 5");
		Assert.Contains("scene: menu", output.ToString());
		Assert.Contains("Chartboost: interstitial shown at Default", output.ToString());
		Assert.Contains("Toast: Check: You forgot to change ChartBoost ID's", output.ToString());
		Assert.Equal(0.8f, At("play").x, 3);
		Assert.Equal(0.13f, At("store").y, 3);
		Assert.Equal(0.9f, At("leaderboard").y, 3);
		Assert.Equal(128, Find("play").guiTexture.pixelInset.width, 3);
		foreach (string b in new[] { "play", "store", "moregames", "settings", "achievements", "leaderboard" }) {
			Rect r = Find(b).guiTexture.GetScreenRect();
			Assert.True(r.x >= 0 && r.y >= 0 && r.x + r.width <= Screen.width && r.y + r.height <= Screen.height, b);
		}
		// A click at 200,300 that hits no button must add nothing to the output and leave the menu
		// loaded.
		int before = output.ToString().Length;
		Run("click 200 300", "wait 1");
		Assert.Equal(before, output.ToString().Length);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void Menu_buttons_open_their_pages_and_sign_in_before_showing()
	{
		Run("wait 5", "click moregames", "click leaderboard");
		Assert.Contains("OpenURL: YOUR_MORE_GAMES_URL", output.ToString());
		Assert.Contains("PlayGameServices: signed in", output.ToString());
		// Takes the text after the first "signed in" and checks it has no "shown", so the first
		// leaderboard click only signs in.
		Assert.DoesNotContain("shown", output.ToString().Split("signed in")[1]);
		Run("click leaderboard", "click achievements", "click store", "wait 0.6");
		Assert.Contains("PlayGameServices: leaderboard YOUR_LEADERBOARD_ID shown", output.ToString());
		Assert.Contains("PlayGameServices: achievements shown", output.ToString());
		Assert.Equal("Store", Application.loadedLevelName);
		// Restarts the game so each remaining button is tried from a freshly opened menu.
		Game.Start();
		Run("wait 5", "click settings", "wait 0.6");
		Assert.Equal("SettingsPage", Application.loadedLevelName);
		Game.Start();
		Run("wait 5", "click play", "wait 0.5");
		// Half a second after clicking play, the button has moved from x 0.8 to 1.5, and the level
		// list loads only after a further 0.6 s.
		Assert.Equal(1.5f, At("play").x, 3);
		Run("wait 0.6");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void Level_choice_sets_the_level_and_opens_the_bike_shop()
	{
		Load("LevelSelection");
		Run("wait 0.1", "click city", "wait 0.1");
		Assert.Equal(2, LevelSelection.level);
		Assert.Equal("city", loadatate.levelindex);
		Assert.Equal("bike selection", Application.loadedLevelName);
	}

	[Fact]
	public void Bike_shop_browses_buys_a_covered_bike_and_plays_the_level()
	{
		// Starts with 150000 coins and level 3. After the purchase the score is 50000, so bike 2
		// costs 100000, and coinstext shows the new amount.
		PlayerPrefs.SetInt("score", 150000);
		LevelSelection.level = 3;
		Load("bike selection");
		Run("wait 0.1", "click right");
		Assert.True(Find("buy2").active && Find("p2").active);
		Assert.Equal("buy", Find("play").guiTexture.texture.name);
		Run("click left");
		Assert.True(Find("c1").active && !Find("buy2").active);
		// The first play click on an unowned bike buys it and stays in the shop. The second click
		// starts level 3, whose scene is "snow".
		Run("click right", "click play");
		Assert.Equal(1, PlayerPrefs.GetInt("player2buyed"));
		Assert.Equal(50000, PlayerPrefs.GetInt("score"));
		Assert.Equal("50000", Text("coinstext"));
		Assert.Equal("bike selection", Application.loadedLevelName);
		Run("click play", "wait 0.6");
		Assert.Equal("snow", Application.loadedLevelName);
	}

	[Fact]
	public void Bike_shop_sends_the_poor_to_the_store_and_shows_saved_unlocks()
	{
		// 1000 coins cannot buy bike 2, so play opens the store. The saved player3buyed flag makes
		// bike 3 show the play texture and no buy3 button.
		PlayerPrefs.SetInt("score", 1000);
		PlayerPrefs.SetInt("player3buyed", 1);
		Load("bike selection");
		Run("wait 0.1", "click right", "click play", "wait 0.1");
		Assert.Equal("store", Application.loadedLevelName);
		Load("bike selection");
		Run("wait 0.1", "click right");
		Assert.Equal(3, PlayerSelection.player);
		Assert.Equal("play", Find("play").guiTexture.texture.name);
		Assert.False(Find("buy3").active);
		Run("click back", "wait 0.6");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		foreach (string button in new[] { "plus_btn", "store" }) {
			Load("bike selection");
			Run("wait 0.1", "click " + button, "wait 0.1");
			Assert.Equal("store", Application.loadedLevelName);
		}
	}

	[Fact]
	public void Controls_in_3D_slide_the_bike_row_open_the_level_and_push_the_menu()
	{
		loadatate.levelindex = "highway";
		Load("bike selection");
		Run("wait 0.1", "click Right", "wait 0.5");
		// One Right click moves Allbyk from x 0 to -20. The first Left brings it back to 0, and
		// the second Left keeps it at 0.
		Assert.Equal(-20, At("Allbyk").x, 3);
		Run("click Left", "wait 0.5", "click Left", "wait 0.5");
		Assert.Equal(0, At("Allbyk").x, 3);
		Run("click bike 1", "wait 0.1");
		Assert.Equal("highway", Application.loadedLevelName);
		Load("menu");
		Run("wait 5", "click play", "wait 0.5");
		Assert.Equal(-130f, At("play").z, 3);
		Assert.Equal(-130.19f, At("title").z, 3);
	}

	[Fact]
	public void Ride_starts_at_three_seconds_scores_by_speed_steers_and_moves_the_world()
	{
		Load("city");
		// At 2.9 s the intro camera is still on, traffic is off and the score is 0. The ride
		// begins once 3 s have passed.
		Run("wait 2.9");
		Assert.True(Find("Intro Camera").GetComponent<Camera>().enabled);
		Assert.False(Find("traffic").GetComponent<randomtraffic>().enabled);
		Assert.Equal("0", Text("SCORE"));
		Run("wait 0.2", "steer 1", "wait 1", "steer 0", "wait 2");
		Assert.True(Find("Main Camera").GetComponent<Camera>().enabled);
		// Steering at 1 for one second moves the bike to x = 12.
		Assert.Equal(12, At("bike").x, 2);
		int score = int.Parse(Text("SCORE"));
		Run("wait 1");
		// At the starting speed the score rises by 50 in one second.
		Assert.Equal(score + 50, int.Parse(Text("SCORE")));
		Assert.Contains(Engine.All(true), g => g.tag == "enemy");
		Assert.Contains(Engine.All(true), g => g.tag == "Coin" || g.tag == "boost");
		Assert.True(At("scenery").z < -20 && At("road").z < 0);
		Run("wait 3");
		// Three seconds later, no enemy or coin lies at or behind z = -32.
		Assert.All(Engine.All(true).Where(g => g.tag == "enemy" || g.tag == "Coin"), g => Assert.True(g.transform.position.z > -32));
	}

	[Fact]
	public void Ride_speed_steps_up_after_30_seconds()
	{
		Load("city");
		// The clock reaches 33.2 s here, so the speed is still 6. Three more seconds raise it to 8
		// and set the item cycle to 0.7.
		Run("wait 3.2", "steer 1", "wait 1", "steer 0", "wait 29");
		Assert.Equal(6, Floating.mee.Objectspeed);
		Run("wait 3");
		Assert.Equal(8, Floating.mee.Objectspeed);
		Assert.Equal(0.7f, Find("traffic").GetComponent<randomtraffic>().Itemcycle);
	}

	[Fact]
	public void Pickups_pay_a_near_miss_once_a_pass_coins_and_nitro()
	{
		Load("city");
		Run("wait 3.2", "steer 1", "wait 1", "steer 0");
		float x = At("bike").x;
		int money = loadatate.Moneyindex;
		// Two cars pass 2.5 to each side of the bike, yet the money rises by only 200, so one pass
		// pays a single near miss.
		Spawn(Car, x + 2.5f, 20);
		Spawn(Car, x - 2.5f, 20);
		Run("wait 0.4");
		Assert.True(Find("nearmiss").active);
		Assert.Equal(money + 200, loadatate.Moneyindex);
		Run("wait 0.4");
		Assert.False(Find("nearmiss").active);
		Assert.Equal((money + 200).ToString(), Text("money"));
		spawner items = Find("spawner").GetComponent<spawner>();
		// A coin spawned in the bike's lane adds 100, giving money + 300.
		Spawn(items.items[0], x, 10);
		Run("wait 0.3");
		Assert.Equal(money + 300, loadatate.Moneyindex);
		int boosts = loadatate.boostindex;
		// Counts nitro pickups in the bike's lane. After pickup the count drops to 0, and it is
		// back to 1 a second later.
		Func<int> nitros = () => Engine.All(true).Count(g => g.name == "nitro(Clone)" && g.transform.position.x == x);
		Spawn(items.items[1], x, 20);
		Run("wait 0.1");
		Assert.Equal(1, nitros());
		Run("wait 0.3");
		Assert.Equal(boosts + 1, loadatate.boostindex);
		Assert.Equal(0, nitros());
		Assert.NotNull(GameObject.Find("nitro effects(Clone)"));
		Run("wait 1");
		Assert.Equal(1, nitros());
	}

	[Fact]
	public void Crash_stops_the_ride_once_and_opens_the_results()
	{
		Load("city");
		Run("wait 3.2");
		Spawn(Car, 0, 20);
		Run("wait 0.4");
		Assert.True(gameover.isGameOver);
		Assert.Equal(0, LoopingPath.mee.speed);
		Assert.Equal(0, Floating.mee.Objectspeed);
		Assert.True(Find("ragdoll").active);
		Assert.False(Find("Main Camera").GetComponent<CAMMOVE>().enabled);
		Assert.False(Find("bike").GetComponent<tilt1>().enabled);
		// A second crash must not log again: Assert.Single requires exactly one "setGameOver"
		// line.
		Spawn(Car, 0, 20);
		Run("wait 0.4");
		Assert.Single(output.ToString().Split('\n'), l => l == "setGameOver");
		Assert.True(At("Main Camera").z < -20);
		Assert.Equal("city", Application.loadedLevelName);
		// The results scene loads about 1.2 s after the crash.
		Run("wait 1.2");
		Assert.Equal("LevelComplete", Application.loadedLevelName);
	}

	[Fact]
	public void Pause_holds_the_ride_until_resume_and_its_buttons_retry_or_leave()
	{
		Load("city");
		Run("wait 4.5", "click PBUTTON");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Find("Ptext").active);
		Assert.Equal(0, AudioListener.volume);
		string score = Text("SCORE");
		GameObject car = Engine.All(true).First(g => g.tag == "enemy");
		Vector3 carAt = car.transform.position;
		// Saves the traffic timer so the test can check that it stays frozen while timeScale is 0.
		int time1 = randomtraffic.time1;
		Run("wait 2");
		Assert.Equal(score, Text("SCORE"));
		Assert.Equal(carAt.z, car.transform.position.z);
		Assert.Equal(time1, randomtraffic.time1);
		// The sound pref is set to "True" before resuming, and after the resume the volume is 1.
		PlayerPrefs.SetString("sound", "True");
		Run("click RESUME", "wait 0.5");
		Assert.Equal(1, AudioListener.volume);
		Assert.False(Find("Ptext").active);
		Assert.NotEqual(score, Text("SCORE"));
		Run("click PBUTTON", "click try again", "wait 0.1");
		// Splitting on "scene: city" gives one more piece than there are matches, so 2 means try
		// again reloaded the city once after the first load.
		Assert.Equal(2, output.ToString().Split("scene: city").Length - 1);
		Assert.Equal(1, Time.timeScale);
		Run("click PBUTTON", "click MENU", "wait 0.1");
		Assert.Equal("menu", Application.loadedLevelName);
	}
}
