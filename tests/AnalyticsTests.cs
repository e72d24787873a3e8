/*
 * Checks analytics wiring: Flurry, Upsight and Kontagent sessions and custom events are expected
 * only when Globals.isAppGenuine is true. Upsight content placements wait for the tutorial, and
 * Upsight messages credit rewards. Tests change the platform, the genuine flag and the stored
 * first-launch date between Player.Quit and Load. SdkLog keeps every call across those relaunches
 * unless a test clears it.
 */
using System;
using UnityEngine;
using Xunit;

public class AnalyticsTests : SceneTest
{
    [Fact]
    public void FlurrySessionStartsOnlyWhenGenuine()
    {
        Load();
        Assert.Empty(Calls("FlurryAnalytics"));

        Player.Quit();
        Globals.isAppGenuine = true;
        Load();
        Assert.Equal(new[] { "FlurryAnalytics.startSession(YOUR_FLURRY_API_KEY_DEVELOPMENT, True)" }, Calls("FlurryAnalytics"));
    }

    [Fact]
    public void UpsightSessionFollowsPauseOnlyWhenGenuine()
    {
        Load();
        // When the app is not genuine, pausing and resuming send nothing to Upsight or Kontagent.
        Run("pause", "resume");
        Assert.Empty(Calls("Upsight"));
        Assert.Empty(Calls("Kontagent"));

        Player.Quit();
        // The first launch is stored as DateTime.ToBinary text 36 hours back; that is 1.5 days,
        // and the day count is expected to be 1.
        PlayerPrefs.SetString("_k_firstLaunchDate", DateTime.Now.AddHours(-36).ToBinary() + "");
        Globals.isAppGenuine = true;
        Load();
        Run("pause", "resume");
        Assert.Equal(1, Globals.DaysSinceFirstLaunch);
        // At load, Upsight init, app open and push registration come before the Kontagent start. A
        // pause stops only Kontagent; a resume reopens Upsight and restarts Kontagent.
        Assert.Equal(new[]
        {
            "Upsight.init(DEV_ANDROID_APP_TOKEN, DEV_ANDROID_APP_SECRET, GCM_PROJECT_NUMBER)",
            "Upsight.requestAppOpen()",
            "Upsight.registerForPushNotifications()",
            "KontagentBinding.startSession(DEV_ANDROID_API_KEY, False)",
            "KontagentBinding.stopSession()",
            "Upsight.requestAppOpen()",
            "KontagentBinding.startSession(DEV_ANDROID_API_KEY, False)",
        }, SdkLog.Calls.FindAll(c => c.StartsWith("Upsight") || c.StartsWith("Kontagent")));

        Player.Quit();
        // Clearing the log makes index 0 this iOS launch's init, which uses the iOS token and
        // secret.
        SdkLog.Calls.Clear();
        Application.platform = RuntimePlatform.IPhonePlayer;
        Load();
        Run("pause", "resume");
        Assert.Equal("Upsight.init(DEV_IOS_APP_TOKEN, DEV_IOS_APP_SECRET, )", Calls("Upsight.init")[0]);
        Assert.Equal(new[] { "KontagentBinding.startSession(DEV_IOS_API_KEY, False)", "KontagentBinding.startSession(DEV_IOS_API_KEY, False)" },
            Calls("KontagentBinding.startSession"));
    }

    [Fact]
    public void PlacementsWaitForTheTutorial()
    {
        // Before FTUE is complete, preloads and requests reach Upsight with nothing.
        Load();
        CustomUpsightManager.PreLoadAllPlacements();
        CustomUpsightManager.PreLoadPlacement("onmap");
        CustomUpsightManager.RequestPlacement("onmap");
        Assert.Empty(Calls("Upsight"));

        FTUE.Instance.IsFTUEComplete = true;
        CustomUpsightManager.PreLoadAllPlacements();
        CustomUpsightManager.PreLoadPlacement("onmap");
        CustomUpsightManager.RequestPlacement("onmap");
        // The 13 preloads are PreLoadAllPlacements and the single onmap preload together.
        Assert.Equal(13, Calls("Upsight.preloadContentRequest").Length);
        Assert.Equal(new[] { "Upsight.sendContentRequest(onmap, False, True)" }, Calls("Upsight.sendContentRequest"));
    }

    [Fact]
    public void ListenerPreloadsAndCreditsRewardsWhileEnabled()
    {
        FTUE.Instance.IsFTUEComplete = true;
        Load();
        // Once FTUE is done, the open success triggers the placement preloads, and the dismissal
        // preloads onmap again, so that preload is the last call.
        Run("send UpsightManager openRequestSucceeded {}",
            "send UpsightManager contentDismissed {\"placement\":\"onmap\",\"dismissType\":\"closed\"}");
        Assert.Equal(13, Calls("Upsight.preloadContentRequest").Length);
        Assert.Equal("Upsight.preloadContentRequest(onmap)", SdkLog.Calls[^1]);
        // Gems and gold are credited; the energy reward does not appear in the balance text.
        Run("send UpsightManager unlockedReward {\"name\":\"reward_gems\",\"quantity\":5}",
            "send UpsightManager unlockedReward {\"name\":\"reward_gold\",\"quantity\":7}",
            "send UpsightManager unlockedReward {\"name\":\"reward_energy\",\"quantity\":9}");
        Assert.Equal("5 gems, 7 gold", MenuController.Instance.UserDataScreenObject.BalanceText);

        Player.Quit();
        // After the quit, only a bare UpsightManager exists, and gems are expected to read 5 after
        // it relays another 5-gem reward.
        new GameObject("UpsightManager").AddComponent<UpsightManager>();
        Run("send UpsightManager unlockedReward {\"name\":\"reward_gems\",\"quantity\":5}");
        Assert.Equal(5, UserData.Instance.BalanceCurrency.Gems);
    }

    [Fact]
    public void CustomEventsGoToKontagentThenGoogleAnalyticsWhenGenuine()
    {
        // Subtypes nest as JSON objects, and the ST3 form with no value writes 0.
        Assert.Equal("{\"a\":{\"b\":{\"c\":5}}}", UpsightHelper.GetCustomEventString_ST1_ST2_N_V("a", "b", "c", 5));
        Assert.Equal("{\"a\":{\"b\":{\"c\":{\"d\":0}}}}", UpsightHelper.GetCustomEventString_ST1_ST2_ST3_N_V("a", "b", "c", "d"));
        // When the app is not genuine, posting a custom event logs nothing.
        UpsightHelper.PostCustomEvent_ST1_ST2_N_V(UpsightHelper.SUBTYPE_GEM_SPEND, "shop", "robot", 7);
        Assert.Empty(SdkLog.Calls);

        Globals.isAppGenuine = true;
        // Each event goes to Kontagent and then to Google Analytics: the last string is the event
        // name, ST2 and ST3 are joined with '/' in the Analytics label, and a missing value
        // becomes 0.
        UpsightHelper.PostCustomEvent_ST1_ST2_ST3_N_V(UpsightHelper.SUBTYPE_GEM_SPEND, "shop", "robot", "buy", 7);
        UpsightHelper.PostCustomEvent_ST1_ST2_N_V(UpsightHelper.SUBTYPE_FTUE, "step", "done");
        Assert.Equal(new[]
        {
            "KontagentBinding.customEvent(buy, {st1=gem_spend_v2, st2=shop, st3=robot, v=7})",
            "GoogleAnalytics.LogEvent(gem_spend_v2, shop/robot, buy, 7)",
            "KontagentBinding.customEvent(done, {st1=first_time_user_experience_v2, st2=step, v=0})",
            "GoogleAnalytics.LogEvent(first_time_user_experience_v2, step, done, 0)",
        }, SdkLog.Calls);
    }
}
