using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts the game and feeds it the engine's input, one command a line on standard input:
/// click NAME, send NAME METHOD [ARG], land SPEED, frames N, quit. Each is followed by a frame.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Start();
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			try
			{
				Run(line.Trim().Split(' ', 4));
			}
			catch (Exception e)
			{
				Debug.LogError(e.GetType().Name + ": " + e.Message);
			}
			Application.RunFrame();
		}
		PlayerPrefs.Save();
	}

	private static void Run(string[] words)
	{
		switch (words[0])
		{
		case "":
			break;
		case "frames":
			for (int i = 1; i < int.Parse(words[1]); i++)
			{
				Application.RunFrame();
			}
			break;
		case "land":
			Collision collision = new Collision { relativeVelocity = new Vector3(0, float.Parse(words[1], CultureInfo.InvariantCulture), 0) };
			Find("Player").SendMessage("OnCollisionEnter", collision);
			break;
		case "click":
			Find(words[1]).SendMessage("OnMouseUpAsButton");
			break;
		case "send":
			Find(words[1]).SendMessage(words[2], words.Length > 3 ? words[3] : null);
			break;
		default:
			Debug.LogError("Unknown command " + words[0]);
			break;
		}
	}

	private static GameObject Find(string name)
	{
		GameObject target = GameObject.Find(name);
		if (target == null)
		{
			throw new ArgumentException("No active object " + name);
		}
		return target;
	}
}
