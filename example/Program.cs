// The engine player's part: loads the levels, runs frames and takes the player's input as typed lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	// Usage: example [graphics quality, default 3]; commands are read from standard input.
	public static void Main(string[] args)
	{
		Play(args.Length > 0 ? int.Parse(args[0]) : 3, Console.In);
	}

	public static void Play(int quality, TextReader input)
	{
		Start(quality);
		string line;
		while ((line = input.ReadLine()) != null && Command(line))
		{
		}
	}

	public static void Start(int quality)
	{
		// Stored as the player's launcher does.
		PlayerPrefs.SetInt("UnityGraphicsQuality", quality);
		Application.levelBuilder = Levels.Build;
		Application.Begin(0);
		Print();
	}

	// Runs the line's frames and prints what shows; false once the game has quit.
	public static bool Command(string line)
	{
		Console.WriteLine("> " + line);
		if (!Run(line.Trim()))
		{
			Console.WriteLine("The game has quit.");
			return false;
		}
		Print();
		return true;
	}

	private static bool Run(string line)
	{
		string[] words = line.Split(new[] { ' ' }, 2);
		string rest = words.Length > 1 ? words[1] : "";
		int frames = 1;
		switch (words[0])
		{
		case "wait":
			frames = (int)Math.Round(float.Parse(rest) / Time.deltaTime);
			break;
		case "mouse":
			string[] xy = rest.Split(' ');
			Input.mousePosition = new Vector3(float.Parse(xy[0]), float.Parse(xy[1]), 0);
			break;
		case "over":
			Input.over = GameObject.Find(rest);
			if (rest != "" && Input.over == null)
			{
				Console.WriteLine("Nothing is called " + rest + ".");
			}
			break;
		case "click":
			Input.mouseDown = true;
			break;
		case "key":
			Input.keys = new HashSet<string>(rest.Split(','));
			break;
		case "type":
			Input.inputString = rest.Replace("\\n", "\n").Replace("\\b", "\b");
			break;
		default:
			Console.WriteLine("Commands: wait S, mouse X Y, over NAME, click, key K[,K...], type TEXT");
			return true;
		}
		for (int i = 0; i < frames; i++)
		{
			if (!Application.Frame())
			{
				return false;
			}
		}
		return true;
	}

	// The level, each active GUIText and GUITexture, and each object the main camera sees with its screen pixel.
	private static void Print()
	{
		Console.WriteLine("Level " + Application.loadedLevel);
		foreach (GUIText t in UnityEngine.Object.FindSceneObjectsOfType(typeof(GUIText)).Cast<GUIText>().Where(t => t.enabled))
		{
			Color c = t.material.color;
			Console.WriteLine("  " + t.gameObject.name + ": " + t.text.Replace("\n", " | ") + (c.r == 1 && c.g == 0 && c.b == 0 ? "  (red)" : ""));
		}
		foreach (GUITexture t in UnityEngine.Object.FindSceneObjectsOfType(typeof(GUITexture)).Cast<GUITexture>().Where(t => t.enabled))
		{
			Vector3 p = t.transform.position;
			Quaternion q = t.transform.rotation;
			int turned = (int)Math.Round(2 * Math.Atan2(q.z, q.w) * 180 / Math.PI);
			Console.WriteLine("  " + t.gameObject.name + ": texture at " + (int)(p.x * Screen.width) + " " + (int)(p.y * Screen.height) + (turned != 0 ? " turned " + turned : ""));
		}
		Camera camera = Camera.main;
		if (camera != null)
		{
			// A particle object shows only while it emits.
			foreach (Renderer r in UnityEngine.Object.FindSceneObjectsOfType(typeof(Renderer)).Cast<Renderer>().Where(r => r.isVisible && !(r.particleEmitter is ParticleEmitter { emit: false })))
			{
				Vector3 p = camera.WorldToScreenPoint(r.transform.position);
				Console.WriteLine("  seen: " + r.gameObject.name + " at " + (int)p.x + " " + (int)p.y);
			}
		}
	}
}
