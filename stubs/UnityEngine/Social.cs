// Stand-in for Unity's Social API on Game Center (Social, the local user, IAchievement,
// GameCenterPlatform), a sign-in stand-in: sign-in succeeds as the device's user, and the reported
// progress is kept (100 = completed) until the reset. Calls go to SdkLog, which it answers from.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        const string ReportProgressCall = "Social.ReportProgress";

        public static readonly LocalUser localUser = new LocalUser();

        public static void ShowAchievementsUI()
        {
            SdkLog.Add("Social.ShowAchievementsUI");
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            SdkLog.Add(ReportProgressCall, achievementID, progress);
            callback(true);
        }

        /// <summary>Gives each achievement reported since the last reset, with its latest progress.</summary>
        public static void LoadAchievements(Action<IAchievement[]> callback)
        {
            SdkLog.Add("Social.LoadAchievements");
            int reset = SdkLog.Calls.FindLastIndex(c => c.StartsWith("GameCenterPlatform.ResetAllAchievements("));
            callback(SdkLog.Calls.Skip(reset + 1)
                .Where(c => c.StartsWith(ReportProgressCall + "("))
                .Select(c => c[(ReportProgressCall.Length + 1)..^1].Split(", "))
                .GroupBy(a => a[0])
                .Select(g => (IAchievement)new Achievement { id = g.Key, completed = double.Parse(g.Last()[1], CultureInfo.InvariantCulture) >= 100 })
                .ToArray());
        }

        class Achievement : IAchievement
        {
            public string id { get; set; }
            public bool completed { get; set; }
        }
    }

    public class LocalUser
    {
        public bool authenticated
        {
            get { return SdkLog.Latest("Social.localUser.Authenticate"); }
        }

        public string userName
        {
            get { return SystemInfo.deviceName; }
        }

        public void Authenticate(Action<bool> callback)
        {
            SdkLog.Add("Social.localUser.Authenticate");
            callback(true);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface IAchievement
    {
        string id { get; }
        bool completed { get; }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public static class GameCenterPlatform
    {
        public static void ResetAllAchievements(Action<bool> callback)
        {
            SdkLog.Add("GameCenterPlatform.ResetAllAchievements");
            callback(true);
        }
    }
}
