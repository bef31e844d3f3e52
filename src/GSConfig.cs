/// <summary>
/// Play Game Services ids; a placeholder until the game is set up.
/// </summary>
public class GSConfig {
	public static string LB_1 = "YOUR_LEADERBOARD_ID";
}
