// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout): each control drawn is printed, and a
// button returns true in the frame after Player.Click named its label.
using System;

namespace UnityEngine
{
    public static class GUI
    {
        public static Matrix4x4 matrix { get; set; }

        public static void Box(Rect position, string text)
        {
            Console.WriteLine("[Box] " + text);
        }

        public static bool Button(Rect position, string text)
        {
            return GUILayout.Button(text);
        }
    }

    public static class GUILayout
    {
        public static bool Button(string text)
        {
            Console.WriteLine("[Button] " + text);
            return Player.clicks.Contains(text);
        }
    }
}
