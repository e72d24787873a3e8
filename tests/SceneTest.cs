using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a quit player, an empty SDK record and a first launch of a development
/// Google Play build that is not genuine, then loads the scene as the example does.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Player.Quit();
        SdkLog.Calls.Clear();
        PlayerPrefs.DeleteAll();
        Globals.isAppGenuine = Globals.isAmazonBuild = Globals.isProductionBuild = false;
        UserData.Instance = new UserData();
        AudioListener.volume = 1;
        AppLovin.PreloadedInterstitialIsVideo = false;
        Everyplay.Supported = Everyplay.RecordingSupported = true;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Application.platform = RuntimePlatform.Android;
    }

    protected static void Load(params string[] args)
    {
        Scene.Load(args);
    }

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            Scene.Run(line);
        }
    }

    protected static string[] Calls(string prefix)
    {
        return SdkLog.Calls.Where(c => c.StartsWith(prefix)).ToArray();
    }

    protected static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
