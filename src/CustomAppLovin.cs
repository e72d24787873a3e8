/*
 * Persistent object that starts the AppLovin SDK and registers its own GameObject name as the ad
 * listener, so SDK event strings arrive at onAppLovinEventReceived. It then preloads one rewarded
 * video and one interstitial. Reward events grant gems, audio is muted while a rewarded ad is on
 * screen, and a new rewarded ad is loaded after each one closes. The static helpers pass SDK
 * readiness checks and show calls through to the rest of the game.
 */
using UnityEngine;

public class CustomAppLovin : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
	// Use this for initialization
	void Start ()
    {
        AppLovin.InitializeSdk();
        // The SDK delivers events to the GameObject with this name, so it should be unique in the
        // scene.
        AppLovin.SetUnityAdListener(gameObject.name);
        AppLovin.SetRewardedVideoUsername(SystemInfo.deviceName);
	    AppLovin.LoadRewardedInterstitial();
        AppLovin.PreloadInterstitial();
	}

    private void onAppLovinEventReceived(string ev)
    {
        // Branches are tested in order and the first substring match wins. This assumes no event
        // name contains an earlier one.
        if (ev.Contains("REWARDAPPROVEDINFO"))
        {
            // For "REWARDAPPROVEDINFO|5.0|Gems", arr[1] is "5.0" and arr[2] is "Gems". That grants
            // 5 gems. The int cast truncates, so 2.9 becomes 2.
            string[] arr = ev.Split('|');
            // Invariant culture makes "." the decimal separator whatever the device locale.
            double reward = System.Double.Parse(arr[1], System.Globalization.CultureInfo.InvariantCulture);
            string rewardName = arr[2];
            // Rewards with any other currency name are parsed but grant nothing.
            if (rewardName == "Gems")
            {
                Globals.WatchVideoGemReward = (int)reward;
                MenuController.GrantGems(Globals.WatchVideoGemReward);
            }
        }
        else if (ev.Contains("LOADEDREWARDED"))
        {
		}
        else if (ev.Contains("LOADREWARDEDFAILED"))
        {
		}
        else if (ev.Contains("DISPLAYEDREWARDED"))
        {
            // Muted while the rewarded ad plays. The volume is restored to 1 when the ad is
            // hidden.
            AudioListener.volume = 0;
		}
        else if (ev.Contains("VIDEOBEGAN"))
        {
		}
        else if (ev.Contains("VIDEOSTOPPED"))
        {
		}
        else if (ev.Contains("HIDDENREWARDED"))
        {
            AudioListener.volume = 1;
            // Reloading here keeps a rewarded video ready for the next request.
            AppLovin.LoadRewardedInterstitial();
		}
    }

    /// <summary>
    /// Each of these wrappers returns the SDK's answer unchanged.
    /// </summary>
    public static bool IsIncentInterstitialReady()
    {
        if (AppLovin.IsIncentInterstitialReady())
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public static void ShowRewardedInterstitial()
    {
        AppLovin.ShowRewardedInterstitial();
    }

    public static bool HasPreloadedInterstitial()
    {
        if (AppLovin.HasPreloadedInterstitial())
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public static bool IsPreloadedInterstitialVideo()
    {
        if (AppLovin.IsPreloadedInterstitialVideo())
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public static void ShowInterstitial()
    {
        AppLovin.ShowInterstitial();
    }

    public static bool HasVideoInterstitial()
    {
        // True only when an interstitial is preloaded and it is a video.
        if (HasPreloadedInterstitial() && IsPreloadedInterstitialVideo())
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    
    void m_OnGUI() {
		// Scaling by 3 draws every GUILayout control three times larger, so a 100-pixel button
		// covers 300 pixels.
		GUI.matrix = Matrix4x4.Scale(new Vector3(3, 3, 3));
        if (GUILayout.Button("Show Banner Ad"))
        {
			AppLovin.ShowAd();
        }
        if (GUILayout.Button("Hide Banner Ad"))
        {
            AppLovin.HideAd();
        }
        if (GUILayout.Button("Show Interstitial"))
		{
            AppLovin.ShowInterstitial();
		}

		if (GUILayout.Button("Set Rewarded Video Username"))
		{
			AppLovin.SetRewardedVideoUsername(SystemInfo.deviceName);
		}
		
		if (GUILayout.Button("Load rewarded video"))
		{
			AppLovin.LoadRewardedInterstitial();
		}

        if (GUILayout.Button("IsIncentInterstitialReady"))
        {
            Debug.Log("IsIncentInterstitialReady = " + AppLovin.IsIncentInterstitialReady());
        }

        if (GUILayout.Button("Show Reward Interstitial"))
        {
            AppLovin.ShowRewardedInterstitial();
        }

        if (GUILayout.Button("Preload Insterstitial"))
        {
            AppLovin.PreloadInterstitial();
        }

        if (GUILayout.Button("HasPreloadedInterstitial"))
        {
            Debug.Log("HasPreloadedInterstitial = " + AppLovin.HasPreloadedInterstitial());
        }

        if (GUILayout.Button("IsPreloadedInterstitialVideo"))
        {
            Debug.Log("IsPreloadedInterstitialVideo = " + AppLovin.IsPreloadedInterstitialVideo());
        }

        if (GUILayout.Button("IsInterstitialShowing"))
        {
            Debug.Log("IsInterstitialShowing = " + AppLovin.IsInterstitialShowing());
        }
	}
}
