/*
 * Holds the analytics vocabulary and sends custom events. The SUBTYPE_ constants name event
 * categories, and the PURCHASE_REASON_ and upgrade fields supply values for the subtype slots. Two
 * Get methods build nested JSON-shaped strings from their arguments. The two Post methods, only
 * for a genuine app, send a Kontagent custom event whose classifier carries the subtype values and
 * the value as text, then forward the same arguments to GAHelper.
 */
using UnityEngine;
using System.Collections.Generic;

public class UpsightHelper
{
	public const string SUBTYPE_FIRST_PURCHASE_REASON = "first_purchase_reason_v2";
	public const string SUBTYPE_REPEAT_PURCHASE_REASON = "repeat_purchase_reason_v2";
	public const string SUBTYPE_ITEM_TRACKING = "item_tracking_v2";
	public const string SUBTYPE_FIRST_PURHCASE_TIME = "first_purchase_time_v2";
	public const string SUBTYPE_REPEAT_PURCHASE_TIME = "repeat_purchase_time_v2";
	public const string SUBTYPE_FIGHT_TYPE_LEAGUE = "fight_type_league_fight_v2";
	public const string SUBTYPE_FIGHT_TYPE_EVENT = "fight_type_event_fight_v2";
	public const string SUBTYPE_FIGHT_TYPE_RESTRICED = "fight_type_restricted_fight_v2";
	public const string SUBTYPE_FIGHT_TYPE_EXHIBITION = "fight_type_exhibition_fight_v2";
	public const string SUBTYPE_LEAGUE_NODE_INFO = "league_node_info_v2";
	public const string SUBTYPE_PROGRESSION_TIME = "progression_time_v2";
	public const string SUBTYPE_GEM_SPEND = "gem_spend_v2";
	public const string SUBTYPE_GOLD_SPEND = "gold_spend_v2";
	public const string SUBTYPE_GEM_EARNED = "gem_earned_v2";
	public const string SUBTYPE_GOLD_EARNED = "gold_earned_v2";
	public const string SUBTYPE_FTUE = "first_time_user_experience_v2";
	public const string SUBTYPE_MISCELLANEOUS_EVENTS = "miscellaneous_events_v2";
	public const string SUBTYPE_USER_ACTIVITY_CLICKS = "user_activity_clicks_v2";
	public const string SUBTYPE_IAP_DISTRIBUTION = "iap_distribution_v2";
	public const string SUBTYPE_REDEEM_CODE_ANALYSIS = "redeem_code_analysis_v2";
	public const string SUBTYPE_EVENT_REWARD_ANALYSIS = "event_reward_analysis_v2";

	/// <summary>
	/// These four are mutable static strings that start empty; whatever code last assigned them
	/// decides their value when they are read.
	/// </summary>
	public static string PURCHASE_REASON_ST1 = string.Empty;
	public static string PURCHASE_REASON_ST2 = string.Empty;
	public static string PURCHASE_REASON_ST3 = string.Empty;
	public static string PURCHASE_REASON_N = string.Empty;

	/// <summary>
	/// Unlike the SUBTYPE_ values, these are static fields rather than const, so they can be
	/// reassigned at runtime.
	/// </summary>
	public static string PURCHASE_REASON_BUY_ROBOT_VIA_GOLD = "buy_robot_via_gold";
	public static string PURCHASE_REASON_BUY_ROBOT_VIA_GEMS = "buy_robot_via_gems";
	public static string PURCHASE_REASON_BUY_ROBOT_VIA_OneTimeDeal = "buy_robot_via_oneTimeDeal";
	
	public static string PURCHASE_REASON_BUY_UPGRADE_VIA_GOLD = "buy_upgrade_via_gold";
	public static string PURCHASE_REASON_BUY_UPGRADE_VIA_GEMS = "buy_upgrade_via_gems";
	
	public static string PURCHASE_REASON_BUY_SUPPORT_CARD_VIA_GOLD = "buy_support_card_via_gold";
	public static string PURCHASE_REASON_BUY_SUPPORT_CARD_VIA_GEMS = "buy_support_card_via_gems";
	
	public static string PURCHASE_REASON_SKIP_ROBOT_DELIVERY 		=	"skip_robot_delivery";
	public static string PURCHASE_REASON_SKIP_UPGRADE_DELIVERY		=	"skip_upgrade_delivery";
	public static string PURCHASE_REASON_SKIP_SUPPORTCARD_DELIVERY	=	"skip_supportcard_delivery";
	public static string PURCHASE_REASON_SKIP_MISSION				=	"skip_mission";
	public static string PURCHASE_REASON_BUY_ENERGY					=	"buy_energy";
	
	
	public static string PURCHASE_REASON_BUY_BUFF = "buy_buff";
	public static string PURCHASE_REASON_BUY_STARTERPACK = "buy_starterpack";
	public static string HEALTH_UPGRADE = "health_upgrade";
	public static string LA_UPGRADE = "light_damage_upgrade";
	public static string HA_UPGRADE = "heavy_damage_upgrade";
	public static string BLOCK_UPGRADE = "block_defence_upgrade";
	public static string FULL_UPGRADE = "full_upgrade";
	

	
	
	/// <summary>
	/// Builds three nested objects: ("a","b","c",5) returns {"a":{"b":{"c":5}}}. Arguments are
	/// inserted without escaping, so the result parses as JSON only if none of them contains a
	/// quote or backslash.
	/// </summary>
	public static string GetCustomEventString_ST1_ST2_N_V(string st1, string st2, string name, int value=0)
	{
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("{\"");
		stringBuilder.Append(st1);
		stringBuilder.Append("\":{\"");
		stringBuilder.Append(st2);
		stringBuilder.Append("\":{\"");
		stringBuilder.Append(name);
		stringBuilder.Append("\":");
		stringBuilder.Append(value);
		stringBuilder.Append("}}}");
		return stringBuilder.ToString();
	}
	
	/// <summary>
	/// Same as the method above with one extra level: ("a","b","c","d") with the default value
	/// returns {"a":{"b":{"c":{"d":0}}}}.
	/// </summary>
	public static string GetCustomEventString_ST1_ST2_ST3_N_V(string st1, string st2, string st3, string name, int value=0)
	{
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("{\"");
		stringBuilder.Append(st1);
		stringBuilder.Append("\":{\"");
		stringBuilder.Append(st2);
		stringBuilder.Append("\":{\"");
		stringBuilder.Append(st3);
		stringBuilder.Append("\":{\"");
		stringBuilder.Append(name);
		stringBuilder.Append("\":");
		stringBuilder.Append(value);
		stringBuilder.Append("}}}}");
		return stringBuilder.ToString();
	}
	
	/// <summary>
	/// Returns before doing anything unless the app is genuine, so neither Kontagent nor GAHelper
	/// receives the event.
	/// </summary>
	public static void PostCustomEvent_ST1_ST2_ST3_N_V(string event_st1, string event_st2, string event_st3, string event_name, int event_value=0)
	{
		if(!Globals.isAppGenuine){
			return;
		}
		
		Dictionary<string, string> classifier = new Dictionary<string, string>();
		classifier.Add("st1",event_st1);
		classifier.Add("st2",event_st2);
		classifier.Add("st3",event_st3);
		// The classifier keys are fixed and distinct, so Add cannot hit a duplicate key; the
		// integer value is sent as its decimal text, for example 7 becomes "7".
		classifier.Add("v",event_value+"");
		KontagentBinding.customEvent(event_name,classifier);

		
		// Forwards the original arguments unchanged, with value still an int rather than the
		// string used in the classifier.
		GAHelper.PostCustomEvent_ST1_ST2_ST3_N_V(event_st1,event_st2,event_st3,event_name,event_value);	

	}
	
	/// <summary>
	/// Same flow as the three-subtype version with no "st3" entry; empty subtype strings are still
	/// sent as they are.
	/// </summary>
	public static void PostCustomEvent_ST1_ST2_N_V(string event_st1, string event_st2,  string event_name, int event_value=0)
	{
		if(!Globals.isAppGenuine){
			return;
		}
		
		Dictionary<string, string> classifier = new Dictionary<string, string>();
		classifier.Add("st1",event_st1);
		classifier.Add("st2",event_st2);
		classifier.Add("v",event_value+"");
		KontagentBinding.customEvent(event_name,classifier);
		
		GAHelper.PostCustomEvent_ST1_ST2_N_V(event_st1,event_st2,event_name,event_value);	
	}
	

	
}
