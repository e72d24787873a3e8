// Stand-in for the AppLovin ad SDK's Unity plugin: records each call in SdkLog and answers from
// the calls made so far. Its events come from the ad network: the host delivers them with
// Player.SendMessage to the listener object, method onAppLovinEventReceived.
public static class AppLovin
{
    /// <summary>Whether the preloaded interstitial is a video: a setting of the ad network.</summary>
    public static bool PreloadedInterstitialIsVideo = false;

    public static void InitializeSdk()
    {
        SdkLog.Add("AppLovin.InitializeSdk");
    }

    public static void SetUnityAdListener(string gameObjectName)
    {
        SdkLog.Add("AppLovin.SetUnityAdListener", gameObjectName);
    }

    public static void SetRewardedVideoUsername(string username)
    {
        SdkLog.Add("AppLovin.SetRewardedVideoUsername", username);
    }

    public static void LoadRewardedInterstitial()
    {
        SdkLog.Add("AppLovin.LoadRewardedInterstitial");
    }

    public static bool IsIncentInterstitialReady()
    {
        SdkLog.Add("AppLovin.IsIncentInterstitialReady");
        return SdkLog.Latest("AppLovin.LoadRewardedInterstitial", "AppLovin.ShowRewardedInterstitial");
    }

    public static void ShowRewardedInterstitial()
    {
        SdkLog.Add("AppLovin.ShowRewardedInterstitial");
    }

    public static void PreloadInterstitial()
    {
        SdkLog.Add("AppLovin.PreloadInterstitial");
    }

    static bool Preloaded()
    {
        return SdkLog.Latest("AppLovin.PreloadInterstitial", "AppLovin.ShowInterstitial");
    }

    public static bool HasPreloadedInterstitial()
    {
        SdkLog.Add("AppLovin.HasPreloadedInterstitial");
        return Preloaded();
    }

    public static bool IsPreloadedInterstitialVideo()
    {
        SdkLog.Add("AppLovin.IsPreloadedInterstitialVideo");
        return PreloadedInterstitialIsVideo && Preloaded();
    }

    public static void ShowInterstitial()
    {
        SdkLog.Add("AppLovin.ShowInterstitial");
    }

    /// <summary>The player closes an interstitial in the ad's own screen, which is not reported
    /// here: whether one is showing is unknown, and false is answered.</summary>
    public static bool IsInterstitialShowing()
    {
        SdkLog.Add("AppLovin.IsInterstitialShowing");
        return false;
    }

    public static void ShowAd()
    {
        SdkLog.Add("AppLovin.ShowAd");
    }

    public static void HideAd()
    {
        SdkLog.Add("AppLovin.HideAd");
    }
}
