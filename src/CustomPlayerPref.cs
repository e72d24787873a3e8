using UnityEngine;

/// <summary>
/// The game's saved preferences, kept in PlayerPrefs.
/// </summary>
public static class CustomPlayerPref
{
	public static int GetInt(string key, int defaultValue)
	{
		return PlayerPrefs.GetInt(key, defaultValue);
	}

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}

	public static void SetString(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
	}
}
