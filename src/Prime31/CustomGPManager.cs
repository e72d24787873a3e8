/*
 * Wraps Prime31's Play Game Services calls for Google Play sign-in, player name, achievement ID
 * lookup, unlocking and the achievements screen. Awake restores a persisted flag that records
 * whether automatic sign-in has already been offered. Start schedules sign-in two seconds later
 * only when the first-time flow is done, a network is available, the user is signed out and that
 * flag is unset. Amazon builds skip Awake, Start, reporting and the achievements screen.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Prime31{
	public class CustomGPManager : MonoBehaviour{

		/// <summary>
		/// Player-prefs key holding the sign-in-offered flag as 0 or 1.
		/// </summary>
		private const string KEY_ASKGPPERMISSION = "AskForGPPermission";
		/// <summary>
		/// Refreshed by every GetGPUserName call; it holds the last player info fetched.
		/// </summary>
		private static GPGPlayerInfo playerInfo;

		private bool m_bIsGPLoginShown;
		
		/// <summary>
		/// Start resets it to false; nothing else in this class reads or writes it.
		/// </summary>
		public static bool ShowAchievementCall {get;set;}
		// This will return True If User is Authenticated else False.
		public static bool IsUserAuthenticated{get{return PlayGameServices.isSignedIn();}}
		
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
																						{"t_ACHIECOL_IMG_20", 72820}};
		
		
		void Awake(){
			if(Globals.isAmazonBuild)
				return;

			// The field still holds false here, so the fallback passed in is 0.
			m_bIsGPLoginShown = System.Convert.ToBoolean(CustomPlayerPref.GetInt(KEY_ASKGPPERMISSION, System.Convert.ToInt32(m_bIsGPLoginShown)));
		}
		
		void Start(){
			if(Globals.isAmazonBuild)
				return;

			ShowAchievementCall = false;

			if(FTUE.Instance.IsFTUEComplete && Utility.NetworkAvailability && !IsUserAuthenticated && !m_bIsGPLoginShown){
				// Invoke looks up Initialize by name. The flag is set and saved right away, before
				// the delayed sign-in runs, so sign-in is not offered again even if that attempt
				// fails.
				Invoke("Initialize", 2f);
				m_bIsGPLoginShown = true;
				CustomPlayerPref.SetInt(KEY_ASKGPPERMISSION, System.Convert.ToInt32(m_bIsGPLoginShown));
			}
		}

		private void Initialize(){
			AuthenticateUser();
		}

		public static string GetGPUserName(){
			// Fetched fresh on each call; an empty string comes back when no player info is
			// available.
			playerInfo = PlayGameServices.getLocalPlayerInfo();
			if(playerInfo != null)
				return playerInfo.name;

			return string.Empty;
		}

		// For Manually Authenticating the User. Please check that IsUserAuthenticated should be False before calling this method.
		public static void AuthenticateUser(){
			PlayGameServices.authenticate ();
		}
		
		// This Method is for retrieving UID from Achievement key, use specially if you have single key for multiple achievements.
		public static string ReterieveID(string achievementKey,int starCount){
			string uId = string.Empty;
			// Each key maps to three tier IDs. Star counts 1 and 2 pick the first two, and any
			// other value, such as 0 or 5, picks the third; an unknown key returns an empty
			// string.
			switch(achievementKey){
			case "achievement_win_fights":
				if(starCount == 1)
					uId = "YOUR_GP_ACHIEVEMENT_ID_WIN_FIGHTS_1";
				else if(starCount == 2)
					uId = "YOUR_GP_ACHIEVEMENT_ID_WIN_FIGHTS_2";
				else
					uId = "YOUR_GP_ACHIEVEMENT_ID_WIN_FIGHTS_3";
				
				break;
			case "achievement_gold_increase":
				if(starCount == 1)
					uId = "YOUR_GP_ACHIEVEMENT_ID_GOLD_INCREASE_1";
				else if(starCount == 2)
					uId = "YOUR_GP_ACHIEVEMENT_ID_GOLD_INCREASE_2";
				else
					uId = "YOUR_GP_ACHIEVEMENT_ID_GOLD_INCREASE_3";
				break;
			case "achievement_capacity_increase":
				if(starCount == 1)
					uId = "YOUR_GP_ACHIEVEMENT_ID_CAPACITY_INCREASE_1";
				else if(starCount == 2)
					uId = "YOUR_GP_ACHIEVEMENT_ID_CAPACITY_INCREASE_2";
				else
					uId = "YOUR_GP_ACHIEVEMENT_ID_CAPACITY_INCREASE_3";
				break;
			case "achievement_bought_robots":
				if(starCount == 1)
					uId = "YOUR_GP_ACHIEVEMENT_ID_BOUGHT_ROBOTS_1";
				else if(starCount == 2)
					uId = "YOUR_GP_ACHIEVEMENT_ID_BOUGHT_ROBOTS_2";
				else
					uId = "YOUR_GP_ACHIEVEMENT_ID_BOUGHT_ROBOTS_3";
				break;
			case "achievement_earn_gold":
				if(starCount == 1)
					uId = "YOUR_GP_ACHIEVEMENT_ID_EARN_GOLD_1";
				else if(starCount == 2)
					uId = "YOUR_GP_ACHIEVEMENT_ID_EARN_GOLD_2";
				else
					uId = "YOUR_GP_ACHIEVEMENT_ID_EARN_GOLD_3";
				break;
			case "achievement_reached_node":
				if(starCount == 1)
					uId = "YOUR_GP_ACHIEVEMENT_ID_REACHED_NODE_1";
				else if(starCount == 2)
					uId = "YOUR_GP_ACHIEVEMENT_ID_REACHED_NODE_2";
				else
					uId = "YOUR_GP_ACHIEVEMENT_ID_REACHED_NODE_3";
				break;
				
			}

			return uId;
		}
		
		public static void ReportAchievement(string achievementID){
			if(Globals.isAmazonBuild)
				return;

			// Unlocks the given ID outright; unlike the Game Center version, nothing is written to
			// player prefs.
			PlayGameServices.unlockAchievement (achievementID, true);
		}

		public static void ShowAchievements(){
			if(Globals.isAmazonBuild)
				return;

			PlayGameServices.showAchievements ();
		}
		
		public static void SignOut()
		{
			// Unlike reporting and the achievements screen, sign-out and AuthenticateUser have no
			// Amazon-build check.
			PlayGameServices.signOut ();
		}
	}
}
