// Stand-in for the Chartboost ad SDK's Unity plug-in: no ads are fetched or shown; showing an
// interstitial prints that it is shown at the location. The app id stays the unset placeholder
// until one is set, as in a project whose Chartboost settings were never filled in.
using System;

namespace ChartboostSDK {
public class CBLocation {
	public static readonly CBLocation Default = new CBLocation("Default");
	readonly string name;
	CBLocation(string name) { this.name = name; }
	public override string ToString() => name;
}

public static class CBSettings {
	public static string androidAppId = "YOUR_CHARTBOOST_APP_ID";
	public static string getAndroidAppId() => androidAppId;
}

public static class Chartboost {
	public static void cacheInterstitial(CBLocation location) { }
	public static void showInterstitial(CBLocation location) { Console.WriteLine("Chartboost: interstitial shown at " + location); }
}
}
