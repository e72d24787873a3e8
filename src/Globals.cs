/// <summary>
/// Game-wide values. The build flags describe a development Google Play build.
/// </summary>
public static class Globals
{
	public static int WatchVideoGemReward;
	public static int DaysSinceFirstLaunch;

	public static bool isProductionBuild = false;
	public static bool isAmazonBuild = false;

	// Whether this install is genuine; nothing in the game sets it, so it stays false.
	public static bool isAppGenuine = false;
}
