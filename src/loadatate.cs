/*
 * Static fields that carry the level, bike, score, boost and money values across scene loads.
 */
using UnityEngine;

public static class loadatate {
	public static string levelindex;
	public static string Bikeindex;
	public static int Score=0;
	
	public static int boostindex=0;
	
	public static int Moneyindex = 0;
	
}
