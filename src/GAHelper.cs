/// <summary>
/// Sends the game's custom events to Google Analytics: the first level is the category, the other
/// levels the action, the name the label.
/// </summary>
public class GAHelper
{
	public static void PostCustomEvent_ST1_ST2_ST3_N_V(string st1, string st2, string st3, string name, int value=0)
	{
		PostCustomEvent_ST1_ST2_N_V(st1, st2 + "/" + st3, name, value);
	}

	public static void PostCustomEvent_ST1_ST2_N_V(string st1, string st2, string name, int value=0)
	{
		GoogleAnalytics.LogEvent(st1, st2, name, value);
	}
}
