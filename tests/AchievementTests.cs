/*
 * Checks the Play Games and Game Center achievement wrappers by loading the scene, advancing
 * frames with Run and reading the recorded SDK calls and PlayerPrefs. SdkLog is cleared only by
 * SceneTest's constructor, so calls from earlier launches in the same test still count after
 * Player.Quit. The Game Center tests read back through the Social stub, which rebuilds achievement
 * state from the logged ReportProgress calls made since the last reset.
 */
using Prime31;
using UnityEngine;
using Xunit;

public class AchievementTests : SceneTest
{
    [Fact]
    public void PlayGamesPromptsOnceTwoSecondsAfterStart()
    {
        // FTUE is done but the device is offline, so after two frames neither a Play Games call
        // nor the AskForGPPermission key is expected.
        FTUE.Instance.IsFTUEComplete = true;
        Application.internetReachability = NetworkReachability.NotReachable;
        Load();
        Run("frame 2");
        Assert.Empty(Calls("PlayGameServices"));
        Assert.False(PlayerPrefs.HasKey("AskForGPPermission"));

        Player.Quit();
        // On the second launch, now online, the key is set during Load, but authenticate only
        // appears on the second frame.
        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        Load();
        Assert.Equal(1, PlayerPrefs.GetInt("AskForGPPermission"));
        Run("frame 1");
        Assert.Empty(Calls("PlayGameServices.authenticate"));
        Run("frame 1");
        Assert.Single(Calls("PlayGameServices.authenticate"));
        Assert.Equal(SystemInfo.deviceName, CustomGPManager.GetGPUserName());
        // Signing out must clear the name to an empty string.
        CustomGPManager.SignOut();
        Assert.Equal("", CustomGPManager.GetGPUserName());

        // Calls still holds the second launch's authenticate, so Single means this third launch
        // adds none even after two frames.
        Player.Quit();
        Load();
        Run("frame 2");
        Assert.Single(Calls("PlayGameServices.authenticate"));
    }

    [Fact]
    public void PlayGamesSkipsAmazonBuildsAndPicksTiers()
    {
        // On an Amazon build, reporting and showing log nothing; only the sign-out reaches
        // PlayGameServices.
        Globals.isAmazonBuild = true;
        FTUE.Instance.IsFTUEComplete = true;
        Load();
        Run("frame 2");
        CustomGPManager.ReportAchievement("YOUR_GP_ACHIEVEMENT_ID_EARN_GOLD_1");
        CustomGPManager.ShowAchievements();
        CustomGPManager.SignOut();
        Assert.Equal(new[] { "PlayGameServices.signOut()" }, Calls("PlayGameServices"));
        Assert.False(PlayerPrefs.HasKey("AskForGPPermission"));

        Assert.Equal("YOUR_GP_ACHIEVEMENT_ID_WIN_FIGHTS_1", CustomGPManager.ReterieveID("achievement_win_fights", 1));
        Assert.Equal("YOUR_GP_ACHIEVEMENT_ID_REACHED_NODE_2", CustomGPManager.ReterieveID("achievement_reached_node", 2));
        // Tier 0 is expected to give the tier 3 ID, and an unknown key gives an empty string.
        Assert.Equal("YOUR_GP_ACHIEVEMENT_ID_GOLD_INCREASE_3", CustomGPManager.ReterieveID("achievement_gold_increase", 0));
        Assert.Equal("", CustomGPManager.ReterieveID("unknown", 1));
    }

    [Fact]
    public void GameCenterSignsInTwoSecondsAfterStartOnceTheTutorialIsDone()
    {
        // With FTUE not complete, no Game Center sign-in happens even after two frames.
        Load();
        Run("frame 2");
        Assert.Equal("", CustomGCManager.GetGCUserName());

        Player.Quit();
        FTUE.Instance.IsFTUEComplete = true;
        Load();
        Run("frame 1");
        Assert.Equal("", CustomGCManager.GetGCUserName());
        Run("frame 1");
        Assert.Equal(SystemInfo.deviceName, CustomGCManager.GetGCUserName());
    }

    [Fact]
    public void GameCenterKeepsTheCompletedListInOrderWithoutRepeats()
    {
        // Each ID is expected once in the '~'-joined list, in first-report order, so the repeated
        // winfights1 adds nothing and earngold1, reported at 50, is listed too.
        CustomGCManager.ReportAchievement("ironkill.winfights1", 100);
        CustomGCManager.ReportAchievement("ironkill.earngold1", 50);
        CustomGCManager.ReportAchievement("ironkill.winfights1", 100);
        CustomGCManager.ReportAchievement("ironkill.nodereached1", 100);
        Assert.Equal("ironkill.winfights1~ironkill.earngold1~ironkill.nodereached1", PlayerPrefs.GetString("_kCompletedAchList"));
        Assert.Contains("Social.ReportProgress(ironkill.earngold1, 50)", SdkLog.Calls);

        // With PlayerPrefs cleared, the list is rebuilt from the stub, where only IDs whose latest
        // progress is at least 100 count as completed, so earngold1 at 50 drops out.
        PlayerPrefs.DeleteAll();
        CustomGCManager.LoadCompletedAchievements();
        Assert.Equal("ironkill.winfights1~ironkill.nodereached1", PlayerPrefs.GetString("_kCompletedAchList"));

        PlayerPrefs.DeleteAll();
        // The logged reset makes LoadAchievements skip every earlier report, so it returns nothing
        // and no list key is written.
        CustomGCManager.ResetAllAchievements();
        CustomGCManager.LoadCompletedAchievements();
        Assert.False(PlayerPrefs.HasKey("_kCompletedAchList"));
    }
}
