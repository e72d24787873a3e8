/*
 * Wraps Unity's Social API for Game Center: sign-in, player name, achievement ID lookup, progress
 * reporting and the achievements UI. Awake publishes the instance, and Start schedules sign-in two
 * seconds later once the first-time flow is done. ReportAchievement sends progress and also
 * appends the ID to a tilde-separated, de-duplicated list kept in player prefs under
 * "_kCompletedAchList". LoadCompletedAchievements feeds every already completed achievement back
 * through it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;

public class CustomGCManager : PlayMotionBehaviour
{
	public static CustomGCManager Instance;
	static Dictionary<string, int> achievementImageIds = new Dictionary<string, int>(){{"t_ACHIECOL_IMG_01", 72801},
																						{"t_ACHIECOL_IMG_02", 72802},
																						{"t_ACHIECOL_IMG_03", 72803},
																						{"t_ACHIECOL_IMG_04", 72804},
																						{"t_ACHIECOL_IMG_05", 72805},
																						{"t_ACHIECOL_IMG_06", 72806},
																						{"t_ACHIECOL_IMG_07", 72807},
																						{"t_ACHIECOL_IMG_08", 72808},
																						{"t_ACHIECOL_IMG_09", 72809},
																						{"t_ACHIECOL_IMG_10", 72810},
																						{"t_ACHIECOL_IMG_11", 72811},
																						{"t_ACHIECOL_IMG_12", 72812},
																						{"t_ACHIECOL_IMG_13", 72813},
																						{"t_ACHIECOL_IMG_14", 72814},
																						{"t_ACHIECOL_IMG_15", 72815},
																						{"t_ACHIECOL_IMG_16", 72816},
																						{"t_ACHIECOL_IMG_17", 72817},
																						{"t_ACHIECOL_IMG_18", 72818},
																						{"t_ACHIECOL_IMG_19", 72819},
																						{"t_ACHIECOL_IMG_20", 72820},};
	
	protected virtual void Awake ()
	{
		base.Awake ();

		// Set on each Awake, so Instance refers to the most recently awoken instance.
		Instance = this;
	}
	
	// Use this for initialization
	protected virtual void Start ()
	{
		base.Start ();

		if (FTUE.Instance.IsFTUEComplete) {
			// Invoke finds the method by its string name, so renaming _Authenticate silently stops
			// sign-in.
			Invoke ("_Authenticate", 2);
		}
	}

	public void _Authenticate(){
		Authenticate ();
	}

	
	// Update is called once per frame
	protected virtual void Update ()
	{
		base.Update ();
		
	}

	public static void Authenticate(){
		// The callback only logs the result; nothing else reacts to a failed sign-in.
		Social.localUser.Authenticate (success => Debug.Log ("Game Center sign-in: " + success));
	}

	public static string GetGCUserName(){
		if (Social.localUser.authenticated)
			return Social.localUser.userName;
		return string.Empty;
	}

	// This Method is for retrieving UID from Achievement key, use specially if you have single key for multiple achievements.
	public static string ReterieveID(string achievementKey,int starCount){
		// Appends the star count to the mapped base ID. For example, ("achievement_gold_increase",
		// 2) gives "ironkill.goldincrease2", while an unknown key yields just the number, such as
		// "3".
		string uId = string.Empty;
		switch(achievementKey){
		case "achievement_win_fights":
			uId = "ironkill.winfights";
			break;
		case "achievement_gold_increase":
			uId = "ironkill.goldincrease";
			break;
		case "achievement_capacity_increase":
			uId = "ironkill.capacityincrease";
			break;
		case "achievement_bought_robots":
			uId = "ironkill.robotsbought";
			break;
		case "achievement_earn_gold":
			uId = "ironkill.earngold";
			break;
		case "achievement_reached_node":
			uId = "ironkill.nodereached";
			break;

		}

		uId = uId + starCount.ToString ();
		return uId;
	}
	
	public static void ReportAchievement (string id, double progress)
	{
		Social.ReportProgress (id, progress, success => {});
		// If no list is stored yet, the new list is just this ID.
		string incompletedAchList = id;
		if (UnityEngine.PlayerPrefs.HasKey ("_kCompletedAchList")) {
			incompletedAchList = UnityEngine.PlayerPrefs.GetString ("_kCompletedAchList");
			incompletedAchList = incompletedAchList + "~" + id;
		
			string[] stringSeparators = new string[] { "~" };
			// For stored "a~b" and id "a", the joined string "a~b~a" splits to [a, b, a].
			string[] splittedValues = incompletedAchList.Split (stringSeparators, System.StringSplitOptions.None);

			if (splittedValues.Length > 0) {
				// Keeps the first occurrence of each ID in its original order, so the rewritten
				// list becomes "a~b".
				List<string> tempList = new List<string> ();
				foreach (string tempString in splittedValues) {
					if (!tempList.Contains (tempString)) {
						tempList.Add (tempString);
					}
				}

				incompletedAchList = tempList [0];

				for (int i = 1; i < tempList.Count; i++) {
					incompletedAchList = incompletedAchList + "~" + tempList [i];
				}

				UnityEngine.PlayerPrefs.SetString ("_kCompletedAchList", incompletedAchList);
			}

		} else {
			CustomPlayerPref.SetString ("_kCompletedAchList", incompletedAchList);
		}
	}

	public static void ShowAchivements(){
		Social.ShowAchievementsUI ();
	}
	
	public static void ResetAllAchievements(){
		GameCenterPlatform.ResetAllAchievements (success => {});
	}

	public static void LoadCompletedAchievements(){
		// Each completed achievement is recorded in the completed list.
		Social.LoadAchievements (achievements => {
			// Reports each completed achievement at 100, which also records its ID in the stored
			// list.
			foreach (var achievement in achievements)
				if (achievement.completed)
					ReportAchievement (achievement.id, 100);
		});
	}

	/// <summary>
	/// Only checks whether the stored list exists, then returns either way.
	/// </summary>
	public static void RePostPreviouslyFailedCompletedAchievements(){
		// Not Applicable for GC.
		if (!UnityEngine.PlayerPrefs.HasKey ("_kCompletedAchList"))
			return;
	}

}
