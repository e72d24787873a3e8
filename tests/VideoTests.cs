/*
 * Checks the Everyplay recording wrapper's guards and how a finished upload marks fight result
 * screens as shared. Recording filters the log down to Everyplay calls that are not "Everyplay.Is"
 * queries, so only calls that change recording state are compared.
 */
using UnityEngine;
using Xunit;

public class VideoTests : SceneTest
{
    static string[] Recording()
    {
        return System.Array.FindAll(Calls("Everyplay."), c => !c.StartsWith("Everyplay.Is"));
    }

    [Fact]
    public void RecordingCallsKeepTheirGuards()
    {
        Load();
        // Each call is made twice. The second start is expected to stop and restart recording, and
        // the repeated pause, resume and stop add nothing.
        CustomEveryplay.StartRecording();
        CustomEveryplay.StartRecording();
        CustomEveryplay.PauseRecording();
        CustomEveryplay.PauseRecording();
        CustomEveryplay.ResumeRecording();
        CustomEveryplay.ResumeRecording();
        CustomEveryplay.StopRecording();
        CustomEveryplay.StopRecording();
        Assert.Equal(new[]
        {
            "Everyplay.StartRecording()", "Everyplay.StopRecording()", "Everyplay.StartRecording()",
            "Everyplay.PauseRecording()", "Everyplay.ResumeRecording()", "Everyplay.StopRecording()",
        }, Recording());
        // With recording unsupported, a start adds nothing, so the count stays at 6.
        Everyplay.RecordingSupported = false;
        CustomEveryplay.StartRecording();
        Assert.Equal(6, Recording().Length);
        Run("send Everyplay EveryplayReadyForRecording true", "send Everyplay EveryplayFaceCamRecordingPermission false");
        Assert.True(CustomEveryplay.IsReadyForRecording);
        Assert.False(CustomEveryplay.IsFaceCamPermissionGranted);
    }

    [Fact]
    public void UploadCreditsOnlyTheCurrentFightResultScreen()
    {
        Load();
        MenuController menu = MenuController.Instance;
        FightResultScreen[] screens = { menu.LeagueFightResultPopUp, menu.EventFightResultPopup, menu.SpecialEventFightResultPopup, menu.RestrictedFightResultScreen };
        // An upload that finishes while the user data screen is current marks no result screen.
        menu.CurrentScreen = menu.UserDataScreenObject;
        Run("send Everyplay EveryplayUploadDidComplete 1");
        Assert.DoesNotContain(screens, s => s.VideoShared);
        foreach (FightResultScreen screen in screens)
        {
            // Each result screen, once made current, is marked shared by the upload.
            menu.CurrentScreen = screen;
            Run("send Everyplay EveryplayUploadDidComplete 2");
            Assert.True(screen.VideoShared);
        }

        // A destroyed CustomEveryplay no longer hears the SDK.
        FightResultScreen league = screens[0];
        // Clearing the flag and making the league screen current means only a delivered upload
        // could set it again.
        league.VideoShared = false;
        menu.CurrentScreen = league;
        Player.Quit();
        new GameObject("Everyplay").AddComponent<Everyplay>();
        Run("send Everyplay EveryplayUploadDidComplete 3");
        Assert.False(league.VideoShared);
    }
}
