using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh, as a new launch of the app does, through the host's own start and
/// commands; a test fails when the game logs an exception.
/// </summary>
public abstract class GameTest : IDisposable
{
	static Dictionary<FieldInfo, object> initialStatics;
	readonly List<string> exceptions = new List<string>();
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Application.logMessageReceived += Logged;
		Console.SetOut(output);
	}

	void Logged(string text, string trace, LogType type)
	{
		if (type == LogType.Exception) exceptions.Add(text + "\n" + trace);
	}

	public void Dispose()
	{
		Application.logMessageReceived -= Logged;
		Console.SetOut(console);
		Assert.Empty(exceptions);
	}

	/// <summary>A new launch: the stored prefs given, then scene 1 and its first frame.</summary>
	protected static void Launch(params (string key, int value)[] prefs)
	{
		Reset();
		foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
		Program.Start();
	}

	/// <summary>What ends with the program: every object, the prefs in memory and the game's statics.</summary>
	protected static void Reset()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		IEnumerable<FieldInfo> statics = new[] { typeof(HUD), typeof(StoreBilling), typeof(Program) }
			.SelectMany(t => t.Assembly.GetTypes())
			.Where(t => !t.ContainsGenericParameters)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			.Where(f => !f.IsLiteral && !f.IsInitOnly);
		if (initialStatics == null) initialStatics = statics.ToDictionary(f => f, f => f.GetValue(null));
		else foreach (var pair in initialStatics) pair.Key.SetValue(null, pair.Value);
	}

	/// <summary>Past the menu's title and into a run, the tutorial done.</summary>
	protected static void Run(params (string key, int value)[] prefs)
	{
		Launch(prefs.Append(("Tutorial", 1)).ToArray());
		Do("wait 1.5", "click PlayButton", "wait 0.1");
	}

	/// <summary>Host commands, each as typed; none may be refused.</summary>
	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			string[] words = command.Split(' ', 2);
			Assert.Null(Program.Run(words[0], words.Length > 1 ? words[1] : ""));
		}
	}

	/// <summary>What the game printed since the test began.</summary>
	protected string Printed { get { return output.ToString(); } }

	/// <summary>Back to the menu from a run: pause, then Home.</summary>
	protected static void Home()
	{
		Do("click PauseButton", "click HomeButton", "wait 0.1");
	}

	/// <summary>Ends the run: the slowing collider, the game-over canvas, then game over.</summary>
	protected static void GameOver()
	{
		Do("hit ReduceBallSpeed", "hit GameoverCanvas", "hit GameOver", "wait 0.1");
	}

	protected static HUD Hud { get { return HUD.hud; } }
	protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }
}
