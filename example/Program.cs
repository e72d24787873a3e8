using System;
using UnityEngine;

// Starts the scene, then reads the host's commands from standard input until it ends. An
// exception is printed and the game goes on, as Unity's player does.
Scene.Load(args);
string line;
while ((line = Console.ReadLine()) != null)
{
    try
    {
        Scene.Run(line);
    }
    catch (Exception e)
    {
        Console.WriteLine("Exception: " + e.Message);
    }
}
Player.Quit();
