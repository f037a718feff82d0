// The Unity player's part: builds scene 1, then runs the game from commands typed on standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const float Frame = 1f / 60f;
	static bool quit;

	public static void Main()
	{
		Application.quitting += () => quit = true;
		Start();
		string line;
		while (!quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (words[0] == "quit") break;
			Console.WriteLine("> " + line.Trim());
			string error = Run(words[0], words.Length > 1 ? words[1].Trim() : "");
			if (error != null) Console.WriteLine(error);
		}
	}

	/// <summary>What the Unity player does when the game starts: scene 1 is built and its first frame runs.</summary>
	public static void Start()
	{
		GameScene.Register();
		Engine.LoadScene(GameScene.Index);
		Engine.Step(Frame);
	}

	/// <summary>Carries out one command; returns what was wrong with it, or null.</summary>
	public static string Run(string command, string argument)
	{
		switch (command)
		{
			case "wait":
				if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) || seconds < 0)
					return "wait needs a number of seconds";
				for (int i = 0; i < Math.Round(seconds * 60) && !quit; i++) Engine.Step(Frame);
				return null;
			case "click": return Click(argument);
			case "key":
				if (!Enum.TryParse(argument, out KeyCode key)) return "unknown key: " + argument;
				Input.PressKey(key);
				Engine.Step(Frame);
				return null;
			case "swipe": return Swipe(argument);
			case "enter": return Touch(argument, true);
			case "hit": return Touch(argument, false);
			case "net":
				if (argument != "on" && argument != "off") return "net on|off";
				Application.internetReachability = argument == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
				return null;
			case "pause":
				if (argument != "on" && argument != "off") return "pause on|off";
				foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().Select(m => m.gameObject).Distinct().ToArray())
					go.SendMessage("OnApplicationPause", argument == "on");
				return null;
			case "answer":
				if (!Enum.TryParse(argument, true, out RateDialogAnswer answer)) return "answer rate|later|never";
				RateDialog.Answer = answer;
				return null;
			case "show": Show(); return null;
			case "prefs":
				foreach (var pair in PlayerPrefs.All()) Console.WriteLine(pair.Key + " = " + pair.Value);
				return null;
			default: return "unknown command: " + command;
		}
	}

	/// <summary>A button press: a public method of a component in the scene, HUD's by default.</summary>
	static string Click(string argument)
	{
		string[] words = argument.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "click [Component.]Method [arg]";
		string[] name = words[0].Split('.');
		string type = name.Length > 1 ? name[0] : "HUD", method = name[name.Length - 1];
		MonoBehaviour target = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(m => m.GetType().Name == type);
		if (target == null) return "no " + type + " in the scene";
		MethodInfo info = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(m => m.Name == method);
		if (info == null) return type + " has no button " + method;
		object[] args = new object[info.GetParameters().Length];
		if (args.Length == 1)
		{
			GameObject arg = words.Length > 1 ? GameObject.Find(words[1]) : null;
			if (arg == null) return method + " needs the name of an object on screen";
			args[0] = arg;
		}
		info.Invoke(target, args);
		return null;
	}

	static string Swipe(string direction)
	{
		Vector2 start = new Vector2(500f, 500f), end;
		switch (direction)
		{
			case "left": end = new Vector2(200f, 500f); break;
			case "right": end = new Vector2(800f, 500f); break;
			case "up": end = new Vector2(500f, 800f); break;
			case "down": end = new Vector2(500f, 200f); break;
			default: return "swipe left|right|up|down";
		}
		Input.SetTouch(start, TouchPhase.Began);
		Engine.Step(Frame);
		Input.SetTouch(end, TouchPhase.Ended);
		Engine.Step(Frame);
		return null;
	}

	/// <summary>The ball enters the first active trigger, or hits the first collider, named or tagged so.</summary>
	static string Touch(string what, bool trigger)
	{
		if (!Player.player) return "there is no ball";
		Collider other = UnityEngine.Object.FindObjectsOfType<Collider>()
			.FirstOrDefault(c => c.enabled && c.isTrigger == trigger && c.gameObject != Player.player.gameObject && (c.CompareTag(what) || c.gameObject.name == what));
		if (other == null) return "no active " + (trigger ? "trigger " : "collider ") + what;
		if (trigger) Engine.Enter(Player.player.gameObject, other.gameObject);
		else Engine.Hit(Player.player.gameObject, other.gameObject);
		return null;
	}

	static void Show()
	{
		HUD hud = HUD.hud;
		if (hud)
		{
			GameObject[] screens = { hud.MenuCanvas, hud.HudCanvas, hud.PauseCanvas, hud.GameOverCanvas, hud.SaveMeCanvas, hud.NoCoinObj, hud.BuyScreen, hud.InfoScreen, hud.TutorialScreen, hud.ExitScreen, hud.InGameTutorialScreen, hud._goPanel,
				Player.player ? Player.player.SwipeLeftTutor : null, Player.player ? Player.player.SwiptRightTutor : null };
			Console.WriteLine("screens: " + string.Join(", ", screens.Where(s => s && s.activeInHierarchy).Select(s => s.name)));
		}
		foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
			if (text.enabled && text.text != "") Console.WriteLine("  " + text.name + ": " + text.text);
		Console.WriteLine("sections: " + string.Join(", ", UnityEngine.Object.FindObjectsOfType<RandomSetGen>().Select(s => s.name)));
		Console.WriteLine("score: " + HUD.Score + "  diamonds: " + PlayerPrefs.GetInt("CoinCount") + "  time scale: " + Time.timeScale);
	}
}
