// Stand-in for the Google Analytics SDK for Unity, as GAHelper calls it: records each event in
// SdkLog.
public static class GoogleAnalytics
{
    public static void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
    {
        SdkLog.Add("GoogleAnalytics.LogEvent", eventCategory, eventAction, eventLabel, value);
    }
}
