// Stand-in for the Play Game Services plug-in (Google sign-in, achievements, leaderboards): signing
// in always succeeds here, and showing prints what would be shown.
using System;

public static class PlayGameServices {
	static bool signedIn;
	public static bool isSignedIn() => signedIn;
	public static void authenticate() { signedIn = true; Console.WriteLine("PlayGameServices: signed in"); }
	public static void showAchievements() { Console.WriteLine("PlayGameServices: achievements shown"); }
	public static void showLeaderboard(string id) { Console.WriteLine("PlayGameServices: leaderboard " + id + " shown"); }
}
