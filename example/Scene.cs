using System;
using Bee7;
using Prime31;
using UnityEngine;

/// <summary>
/// The host's part: builds the scene as Unity would load it, then runs the host's commands.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Tests and native messages find objects by name, so each object is named after its type
    /// unless a name is given.
    /// </summary>
    static T Add<T>(string name = null) where T : Component
    {
        return new GameObject(name ?? typeof(T).Name).AddComponent<T>();
    }

    /// <summary>The game scene, or with "bee7" Bee7's sample scene, then its first frame.</summary>
    public static void Load(string[] args)
    {
        if (args.Length > 0 && args[0] == "bee7")
        {
            Add<Bee7Main>();
        }
        else
        {
            MenuController menu = Add<MenuController>();
            menu.UserDataScreenObject = Add<UserDataScreen>();
            // The four result screens share a type, so each needs its own name; otherwise
            // GameObject.Find could reach only one of them.
            menu.LeagueFightResultPopUp = Add<FightResultScreen>("LeagueFightResultPopUp");
            menu.EventFightResultPopup = Add<FightResultScreen>("EventFightResultPopup");
            menu.SpecialEventFightResultPopup = Add<FightResultScreen>("SpecialEventFightResultPopup");
            menu.RestrictedFightResultScreen = Add<FightResultScreen>("RestrictedFightResultScreen");
            Add<CustomAppLovin>();
            Add<CustomBee7>();
            Add<CustomEveryplay>();
            Add<Everyplay>();
            Add<CustomFlurryManager>();
            Add<CustomFlurryEventListener>();
            Add<CustomGCManager>();
            Add<CustomGPManager>();
            Add<CustomUpsightManager>();
            Add<UpsightManager>();
            Add<CustomUpsightEventListener>();
            Add<InAppPurchase>();
        }
        // A zero-second frame sends Start without advancing game time, so delays such as two
        // seconds count from load.
        Player.Frame(0);
    }

    /// <summary>
    /// One command: frame [seconds], key KEYCODE, click LABEL, pause, resume, level N,
    /// send OBJECT METHOD [MESSAGE].
    /// </summary>
    public static void Run(string line)
    {
        // Only the first space splits, so "click Show app offers" keeps the label "Show app
        // offers" whole.
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "":
                break;
            case "frame":
                // Invariant culture makes "1.5" mean the same on every locale; a bare "frame"
                // advances zero seconds.
                Player.Frame(rest == "" ? 0 : float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture));
                break;
            case "key":
                Player.KeyUp(Enum.Parse<KeyCode>(rest));
                break;
            case "click":
                Player.Click(rest);
                break;
            case "pause":
                Player.Pause(true);
                break;
            case "resume":
                Player.Pause(false);
                break;
            case "level":
                Player.LoadLevel(int.Parse(rest));
                break;
            case "send":
                // At most three parts, so a message such as "not json" keeps its spaces; with no
                // message, null is delivered.
                string[] send = rest.Split(' ', 3);
                Player.SendMessage(send[0], send[1], send.Length > 2 ? send[2] : null);
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }
}
