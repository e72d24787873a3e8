// Stand-in for the small Unity engine classes the scripts call: Debug, Input, KeyCode, Time,
// Rect, Vector3, Matrix4x4, SystemInfo, AudioListener, PlayerPrefs (in memory) and Application.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum KeyCode
    {
        Escape = 27,
    }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key)
        {
            return Player.keysUp.Contains(key);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Matrix4x4
    {
        public Vector3 scale;

        /// <summary>
        /// Only the scale vector is kept; Unity fills a full 4x4 matrix.
        /// </summary>
        public static Matrix4x4 Scale(Vector3 vector)
        {
            return new Matrix4x4 { scale = vector };
        }
    }

    public static class SystemInfo
    {
        public static string deviceName
        {
            get { return Environment.MachineName; }
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out object value) ? (string)value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork,
    }

    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer,
    }

    public static class Application
    {
        /// <summary>
        /// These are writable fields with fixed defaults, unlike Unity, whose read-only properties
        /// report the running device.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }
}
