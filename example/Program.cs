/*
 * Drives the game from standard input after building the boot scene and running its first frame.
 * Each line then either replaces the scene, runs the engine for some seconds, or sends a message
 * with an optional number to an active object found by name. At end of input the prefs are written
 * to file.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The host: builds the boot scene, then reads one command a line from standard input.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Build("boot");
		Engine.Step();
		string line;
		float seconds, number = 0;
		while((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if(words.Length == 2 && words[0] == "scene")
			{
				Engine.Unload(false);
				Scenes.Build(words[1]);
				Engine.Step();
			}
			else if(words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			{
				Engine.Run(seconds);
			}
			else if((words.Length == 3 || words.Length == 4) && words[0] == "send" && GameObject.Find(words[1]) != null
				&& (words.Length == 3 || float.TryParse(words[3], NumberStyles.Float, CultureInfo.InvariantCulture, out number)))
			{
				// The number is passed only when a fourth word was parsed; with three words null
				// goes.
				GameObject.Find(words[1]).SendMessage(words[2], words.Length == 4 ? number : null);
			}
			else
			{
				Console.WriteLine("Can't read: " + line);
			}
		}
		PlayerPrefs.Save();
	}
}
