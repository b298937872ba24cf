using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the example does, on fresh PlayerPrefs, and plays typed commands, keeping what the game printed.
public sealed class Play : IDisposable
{
	static readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	readonly string prefs = Path.GetTempFileName();

	public Play()
	{
		File.Delete(prefs);
		PlayerPrefs.path = prefs;
		Facebook.Unity.FB.LogOut();
		EngineHost.Reset();
		Console.SetOut(output);
		ExampleGame.Start();
	}

	// A second run of the game on the same PlayerPrefs.
	public void Restart()
	{
		EngineHost.Reset();
		ExampleGame.Start();
	}

	public string Log { get { return output.ToString(); } }

	// Runs the commands and returns what the game printed while they ran.
	public string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string c in commands) ExampleGame.Run(c);
		return output.ToString().Substring(from);
	}

	public static GameObject Active(string name) { return EngineHost.FindActive(name); }

	// A delivery with its completed runs and extras, as the rule tests score it.
	public static BallChar Ball(int runs, bool noBall = false, bool wide = false)
	{
		BallChar bc = BallChar.createNewBall(Vector3.zero, Vector3.zero, BallType.SWING, 0, 30, false);
		bc.runScore = runs;
		bc.isNoBall = noBall;
		bc.isWideBall = wide;
		return bc;
	}

	public void Dispose()
	{
		Console.SetOut(console);
		EngineHost.Reset();
		File.Delete(prefs);
	}
}
