/*
 * Checks the ad and game-wall wrappers on the game scene: which objects exist after Load, the
 * exact order of the SDK start-up calls, and how AppLovin and Bee7 messages change volume,
 * balances and readiness. Messages arrive through Run lines of the form "send object method
 * argument", and balances are read from the user data screen's BalanceText as "N gems, M gold".
 */
using UnityEngine;
using Xunit;

public class AdTests : SceneTest
{
    [Fact]
    public void GameSceneWakesAndStartsEachComponent()
    {
        Load();
        Assert.All(new[] { "MenuController", "UserDataScreen", "CustomAppLovin", "CustomBee7", "Bee7GameWallPlugin", "CustomEveryplay", "Everyplay", "CustomFlurryManager", "CustomFlurryEventListener", "CustomGCManager", "CustomGPManager", "CustomUpsightManager", "UpsightManager", "CustomUpsightEventListener", "InAppPurchase" },
            name => Assert.True(GameObject.Find(name)));
        // The whole log must equal this list, so any extra call during Load fails the test; no
        // analytics calls appear because SceneTest makes the build non-genuine.
        Assert.Equal(new[]
        {
            "Bee7GameWallUnityBridge.getInstance()",
            "Bee7GameWallUnityBridge.init(YOUR_BEE7_API_KEY, , True)",
            "AppLovin.InitializeSdk()",
            "AppLovin.SetUnityAdListener(CustomAppLovin)",
            "AppLovin.SetRewardedVideoUsername(" + SystemInfo.deviceName + ")",
            "AppLovin.LoadRewardedInterstitial()",
            "AppLovin.PreloadInterstitial()",
        }, SdkLog.Calls);
        // A first launch stores its launch date and counts zero days since it.
        Assert.True(PlayerPrefs.HasKey("_k_firstLaunchDate"));
        Assert.Equal(0, Globals.DaysSinceFirstLaunch);
    }

    [Fact]
    public void RewardedVideoMutesGrantsGemsRestoresAndReloads()
    {
        Load();
        Run("send CustomAppLovin onAppLovinEventReceived DISPLAYEDREWARDED");
        Assert.Equal(0, AudioListener.volume);
        // The gem reward of 5.9 is expected to become 5, and the Gold message leaves gold at 0.
        Run("send CustomAppLovin onAppLovinEventReceived REWARDAPPROVEDINFO|5.9|Gems",
            "send CustomAppLovin onAppLovinEventReceived REWARDAPPROVEDINFO|3|Gold");
        Assert.Equal(5, Globals.WatchVideoGemReward);
        Assert.Equal("5 gems, 0 gold", MenuController.Instance.UserDataScreenObject.BalanceText);
        Assert.True(CustomAppLovin.IsIncentInterstitialReady());
        // Showing the rewarded video uses it up until HIDDENREWARDED, which restores volume 1 and
        // leaves a new video ready.
        CustomAppLovin.ShowRewardedInterstitial();
        Assert.False(CustomAppLovin.IsIncentInterstitialReady());
        Run("send CustomAppLovin onAppLovinEventReceived HIDDENREWARDED");
        Assert.Equal(1, AudioListener.volume);
        Assert.True(CustomAppLovin.IsIncentInterstitialReady());
    }

    [Fact]
    public void VideoInterstitialNeedsAPreloadedVideo()
    {
        Load();
        Assert.True(CustomAppLovin.HasPreloadedInterstitial());
        Assert.False(CustomAppLovin.HasVideoInterstitial());
        // The stub's flag makes the preloaded interstitial a video; showing it uses it up.
        AppLovin.PreloadedInterstitialIsVideo = true;
        Assert.True(CustomAppLovin.HasVideoInterstitial());
        CustomAppLovin.ShowInterstitial();
        Assert.False(CustomAppLovin.HasVideoInterstitial());
    }

    [Fact]
    public void GameWallShowsWhileAvailableAndGrantsGold()
    {
        Load();
        Assert.Same(GameObject.Find("CustomBee7").GetComponent<CustomBee7>(), CustomBee7.Instance);
        // Availability is sent as "True" and then as "true", with a show after each, yet only one
        // showGameWall is expected in all.
        Run("send Bee7GameWallPlugin onAvailableChange True");
        CustomBee7.Instance.ShowGameWall();
        Run("send Bee7GameWallPlugin onAvailableChange true");
        CustomBee7.Instance.ShowGameWall();
        Assert.Single(Calls("Bee7GameWallUnityBridge.showGameWall"));
        // Only the 50 is credited: gold would read 45 if -5 were applied, and the non-JSON reward
        // changes nothing.
        Run("send Bee7GameWallPlugin onReward {\"virtualCurrencyAmount\":50}",
            "send Bee7GameWallPlugin onReward {\"virtualCurrencyAmount\":-5}",
            "send Bee7GameWallPlugin onReward not json");
        Assert.Equal("0 gems, 50 gold", MenuController.Instance.UserDataScreenObject.BalanceText);
        // GetRange takes the last two records: Escape followed by a frame gives onBackPressed, and
        // pause then resume gives resume.
        Run("key Escape", "frame", "pause", "resume");
        Assert.Equal(new[] { "Bee7GameWallUnityBridge.onBackPressed()", "Bee7GameWallUnityBridge.resume()" }, SdkLog.Calls.GetRange(SdkLog.Calls.Count - 2, 2));
    }

    [Fact]
    public void SampleScreenOffersTheWallOnlyWhileAvailable()
    {
        // Output captures what the bee7 sample screen writes to the console; while the wall is
        // unavailable, the box is drawn without the button, so the click does nothing.
        Load("bee7");
        string hidden = Output(() => Run("click Show app offers", "frame"));
        Assert.Contains("[Box] Bee7 Publisher Game - Wall", hidden);
        Assert.DoesNotContain("Show app offers", hidden);
        string shown = Output(() => Run("send Bee7GameWallPlugin onAvailableChange true", "click Show app offers", "frame"));
        Assert.Contains("Bee7 game-wall available: True", shown);
        Assert.Contains("[Button] Show app offers", shown);
        Assert.Single(Calls("Bee7GameWallUnityBridge.showGameWall"));
    }
}
