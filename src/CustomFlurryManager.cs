/*
 * Starts one Flurry analytics session at startup, choosing among four keys by the production and
 * Amazon flags, and keeps its object alive across scene loads.
 */
using UnityEngine;
using Prime31;

public class CustomFlurryManager : PlayMotionBehaviour
{
	void Awake () {
		base.Awake ();
		DontDestroyOnLoad(gameObject);
	}
	
	void Start () {
		base.Start ();


		// Non-genuine apps return early, so no session starts at all.
		if (!Globals.isAppGenuine) {
			return;
		}

		if (Globals.isProductionBuild) {
			if (Globals.isAmazonBuild) {
				
				FlurryAnalytics.startSession ("YOUR_FLURRY_API_KEY_AMAZON_PRODUCTION", true);

			} else {
				
				FlurryAnalytics.startSession ("YOUR_FLURRY_API_KEY_PRODUCTION", true);
			}
		} else {
			
			if (Globals.isAmazonBuild) {
				
				FlurryAnalytics.startSession ("YOUR_FLURRY_API_KEY_AMAZON_DEVELOPMENT", true);

			} else {
				
				FlurryAnalytics.startSession ("YOUR_FLURRY_API_KEY_DEVELOPMENT", true);
			}
		}

	}
}
