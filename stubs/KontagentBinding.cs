// Stand-in for the Kontagent analytics SDK's Unity binding: records each call in SdkLog.
using System.Collections.Generic;
using System.Linq;

public static class KontagentBinding
{
    public static void startSession(string apiKey, bool testMode)
    {
        SdkLog.Add("KontagentBinding.startSession", apiKey, testMode);
    }

    public static void stopSession()
    {
        SdkLog.Add("KontagentBinding.stopSession");
    }

    public static void customEvent(string eventName, Dictionary<string, string> optionalParams)
    {
        SdkLog.Add("KontagentBinding.customEvent", eventName, "{" + string.Join(", ", optionalParams.Select(p => p.Key + "=" + p.Value)) + "}");
    }
}
