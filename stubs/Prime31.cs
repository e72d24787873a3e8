// Stand-in for Prime31's Flurry and Google Play Games plugins (FlurryAnalytics,
// PlayGameServices, GPGPlayerInfo): records each call in SdkLog and answers from the calls made
// so far. Sign-in is a stand-in: authenticate signs in the device's user.
using UnityEngine;

namespace Prime31
{
    public static class FlurryAnalytics
    {
        public static void startSession(string apiKey, bool enableCrashReporting)
        {
            SdkLog.Add("FlurryAnalytics.startSession", apiKey, enableCrashReporting);
        }
    }

    public class GPGPlayerInfo
    {
        public string name;
    }

    public static class PlayGameServices
    {
        static bool SignedIn()
        {
            return SdkLog.Latest("PlayGameServices.authenticate", "PlayGameServices.signOut");
        }

        public static void authenticate()
        {
            SdkLog.Add("PlayGameServices.authenticate");
        }

        public static bool isSignedIn()
        {
            SdkLog.Add("PlayGameServices.isSignedIn");
            return SignedIn();
        }

        /// <summary>The signed-in player, or null when signed out.</summary>
        public static GPGPlayerInfo getLocalPlayerInfo()
        {
            SdkLog.Add("PlayGameServices.getLocalPlayerInfo");
            return SignedIn() ? new GPGPlayerInfo { name = SystemInfo.deviceName } : null;
        }

        public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
        {
            SdkLog.Add("PlayGameServices.unlockAchievement", achievementId, showsCompletionNotification);
        }

        public static void showAchievements()
        {
            SdkLog.Add("PlayGameServices.showAchievements");
        }

        public static void signOut()
        {
            SdkLog.Add("PlayGameServices.signOut");
        }
    }
}
