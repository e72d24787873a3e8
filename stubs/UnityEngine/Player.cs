// Stand-in for the Unity player loop (not a Unity API): the host's controls that advance frames,
// feed input, pause, load levels, deliver native messages (UnitySendMessage) and quit.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Player
    {
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
        internal static readonly HashSet<string> clicks = new HashSet<string>();

        static Component[] Components()
        {
            return GameObject.live.SelectMany(g => g.components).ToArray();
        }

        static void Broadcast(string message, object value = null)
        {
            foreach (Component component in Components())
            {
                component.Send(message, value);
            }
        }

        /// <summary>Advances game time, sends Start (once), Update, due Invokes and OnGUI, then clears the input.</summary>
        public static void Frame(float seconds)
        {
            Time.time += seconds;
            foreach (Component component in Components().Where(c => !c.started))
            {
                component.started = true;
                component.Send("Start");
            }
            Broadcast("Update");
            foreach (var invoke in invokes.Where(i => i.due <= Time.time).ToArray())
            {
                invokes.Remove(invoke);
                if (invoke.target)
                {
                    invoke.target.Send(invoke.method);
                }
            }
            // OnGUI is sent once per frame here, unlike Unity, which calls it at least twice per
            // frame.
            Broadcast("OnGUI");
            keysUp.Clear();
            clicks.Clear();
        }

        public static void KeyUp(KeyCode key)
        {
            keysUp.Add(key);
        }

        public static void Click(string label)
        {
            clicks.Add(label);
        }

        public static void Pause(bool paused)
        {
            Broadcast("OnApplicationPause", paused);
        }

        public static void LoadLevel(int level)
        {
            GameObject.live.Where(g => !g.persistent).ToList().ForEach(g => g.Destroy());
            Broadcast("OnLevelWasLoaded", level);
        }

        /// <summary>UnitySendMessage: how an SDK's native side reaches a script.</summary>
        public static void SendMessage(string objectName, string methodName, string message)
        {
            GameObject target = GameObject.Find(objectName);
            if (target == null)
            {
                Debug.Log("SendMessage: no object named " + objectName);
                return;
            }
            target.SendMessage(methodName, message);
        }

        public static void Quit()
        {
            GameObject.live.ToList().ForEach(g => g.Destroy());
            invokes.Clear();
        }
    }
}
