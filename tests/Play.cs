using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game in-process through the example's levels and typed commands.
public abstract class Play : IDisposable
{
	protected const int Port = 18931;
	private StringWriter output = new StringWriter();
	private WebApplication server;

	// The game's requests reach the score server stand-in through the proxy setting; `open` is the stand-in.
	[ModuleInitializer]
	internal static void Route()
	{
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Port);
		Environment.SetEnvironmentVariable("no_proxy", "");
		string dir = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(dir, "stubs", "open")))
		{
			dir = Path.GetDirectoryName(dir);
		}
		Environment.SetEnvironmentVariable("PATH", Path.Combine(dir, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
	}

	protected Play()
	{
		PlayerPrefs.path = Path.GetTempFileName();
		Console.SetOut(output);
		Screen.fullScreen = true;
	}

	protected void Serve(int version)
	{
		server = ScoreServer.Start(Port, version);
	}

	protected string Start(int quality = 3)
	{
		Program.Start(quality);
		return output.ToString();
	}

	// Runs the typed lines; returns what they printed.
	protected string Do(params string[] lines)
	{
		int mark = output.ToString().Length;
		foreach (string line in lines)
		{
			Program.Command(line);
		}
		return output.ToString().Substring(mark);
	}

	protected string ToRound()
	{
		Start();
		return Do("click", "over New Game", "click", "over");
	}

	// Stops the spawners, so that only the vehicles that a test places drive.
	protected static EnemyAI Quiet()
	{
		foreach (SpawnPoint spawn in All<SpawnPoint>())
		{
			spawn.enabled = false;
		}
		EnemyAI ai = Find<EnemyAI>("EnemyAI");
		ai.enabled = false;
		return ai;
	}

	protected static GameObject Place(GameObject prefab, float x, float z, float speed)
	{
		GameObject vehicle = (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(x, 30, z), Quaternion.identity);
		vehicle.rigidbody.velocity = new Vector3(speed, 0, 0);
		return vehicle;
	}

	protected static T Find<T>(string name) where T : Component
	{
		return (T)GameObject.Find(name).GetComponent(typeof(T));
	}

	protected static T[] All<T>() where T : Component
	{
		return UnityEngine.Object.FindSceneObjectsOfType(typeof(T)).Cast<T>().ToArray();
	}

	// The last block that the example printed.
	protected static string Last(string printed)
	{
		return printed.Substring(printed.LastIndexOf("> "));
	}

	public void Dispose()
	{
		if (server != null)
		{
			server.StopAsync().Wait();
		}
		File.Delete(PlayerPrefs.path);
	}
}
