/// <summary>
/// The first-time user experience (the tutorial).
/// </summary>
public class FTUE
{
	private const string KEY_FTUE_COMPLETE = "_kFTUEComplete";

	public static FTUE Instance = new FTUE();

	public bool IsFTUEComplete
	{
		get { return CustomPlayerPref.GetInt(KEY_FTUE_COMPLETE, 0) == 1; }
		set { CustomPlayerPref.SetInt(KEY_FTUE_COMPLETE, System.Convert.ToInt32(value)); }
	}
}
