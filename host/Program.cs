// The Unity player's part: builds scene 1, then runs the game from commands typed on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loads the stored prefs and builds the scene. It then reads one command per line: the first word
/// is the command and the rest its argument. Each command is echoed with "&gt; ", and any error is
/// printed after it.
/// </summary>
public static class Program
{
	/// <summary>
	/// One engine step is a sixtieth of a second. "wait 1.5" runs 90 steps.
	/// </summary>
	const float Frame = 1f / 60f;
	/// <summary>
	/// Set when the application quits. Both the input loop and the wait loop stop on it.
	/// </summary>
	static bool quit;

	public static void Main()
	{
		// The prefs file comes from PLAYER_PREFS, or else "player-prefs" in the working directory.
		string prefs = Environment.GetEnvironmentVariable("PLAYER_PREFS") ?? "player-prefs";
		if (File.Exists(prefs)) LoadPrefs(prefs);
		// Subscribed before Start, so a quit during the first frame is caught.
		Application.quitting += () => quit = true;
		Start();
		string line;
		while (!quit && (line = Console.ReadLine()) != null)
		{
			// Splits into at most two parts. "click HomeButton PauseCanvas" gives "click" and
			// "HomeButton PauseCanvas".
			string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			// "quit" is not echoed. Like the end of input, it still reaches the prefs save below.
			if (words[0] == "quit") break;
			Console.WriteLine("> " + line.Trim());
			string error = Run(words[0], words.Length > 1 ? words[1].Trim() : "");
			if (error != null) Console.WriteLine(error);
		}
		// Written in Line's format, which LoadPrefs reads back.
		File.WriteAllLines(prefs, PlayerPrefs.All().Select(Line));
	}

	/// <summary>The phone's stored prefs, one a line as the prefs command shows them: Key = 5, or Key = "text".</summary>
	static string Line(KeyValuePair<string, object> pref)
	{
		return pref.Key + " = " + (pref.Value is string text ? "\"" + text + "\"" : pref.Value);
	}

	static void LoadPrefs(string path)
	{
		foreach (string line in File.ReadAllLines(path))
		{
			// Splits only at the first " = ". Lines without it are skipped.
			string[] pair = line.Split(" = ", 2);
			if (pair.Length < 2) continue;
			// The value must have a quote at each end and at least two characters, so "\"a\""
			// becomes a. Unquoted values are read as ints, and a line that is neither is ignored.
			if (pair[1].StartsWith('"') && pair[1].EndsWith('"') && pair[1].Length > 1) PlayerPrefs.SetString(pair[0], pair[1].Substring(1, pair[1].Length - 2));
			else if (int.TryParse(pair[1], out int value)) PlayerPrefs.SetInt(pair[0], value);
		}
	}

	/// <summary>What the Unity player does when the game starts: scene 1 is built and its first frame runs.</summary>
	public static void Start()
	{
		GameScene.Register();
		Engine.LoadScene(GameScene.Index);
		// One step runs the first frame.
		Engine.Step(Frame);
	}

	/// <summary>Carries out one command; returns what was wrong with it, or null.</summary>
	public static string Run(string command, string argument)
	{
		switch (command)
		{
			case "wait":
				// Uses the invariant culture, so "0.5" always parses. Negative values are refused.
				if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) || seconds < 0)
					return "wait needs a number of seconds";
				// Rounded to whole frames: 0.5 s gives 30 steps, and 0.01 s gives 0.6, which
				// rounds to 1.
				for (int i = 0; i < Math.Round(seconds * 60) && !quit; i++) Engine.Step(Frame);
				return null;
			case "click": return Click(argument);
			case "key":
				// Case-sensitive, so the key must be written as KeyCode names it, for example
				// Escape.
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
				// ToArray takes the list before any handler runs. Distinct sends one message per
				// object, since SendMessage already reaches all of that object's scripts.
				foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().Select(m => m.gameObject).Distinct().ToArray())
					go.SendMessage("OnApplicationPause", argument == "on");
				return null;
			case "answer":
				// Here case is ignored, so "later" matches.
				if (!Enum.TryParse(argument, true, out RateDialogAnswer answer)) return "answer rate|later|never";
				RateDialog.Answer = answer;
				return null;
			case "video":
				if (argument != "watch" && argument != "close") return "video watch|close";
				Supersonic.WatchesToEnd = argument == "watch";
				return null;
			case "show": Show(); return null;
			case "prefs":
				foreach (var pair in PlayerPrefs.All()) Console.WriteLine(Line(pair));
				return null;
			default: return "unknown command: " + command;
		}
	}

	/// <summary>A press of a button on screen and enabled whose On Click list calls that method, HUD's by default,
	/// in the screen named when one is; or the go panel's animation event while the panel shows.</summary>
	static string Click(string argument)
	{
		string[] words = argument.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "click [Component.]Method [screen]";
		string[] name = words[0].Split('.');
		// "CloudSave.Foo" gives type CloudSave. A bare "Foo" means HUD.Foo.
		string type = name.Length > 1 ? name[0] : "HUD", method = name[name.Length - 1];
		if (words[0] == "play321.GameStart")
		{
			play321 panel = UnityEngine.Object.FindObjectsOfType<play321>().FirstOrDefault();
			if (panel == null) return "the go panel is not on screen";
			panel.GameStart();
			return null;
		}
		// GameObject.Find does not see inactive objects. A hidden or misspelled screen gives null,
		// and then no button matches.
		GameObject screen = words.Length > 1 ? GameObject.Find(words[1].Trim()) : null;
		// The first enabled button whose persistent calls include Type.Method. When a screen is
		// named, the button must also be inside that screen.
		Button button = Pressable().FirstOrDefault(b => Calls(b).Contains(type + "." + method) && (words.Length == 1 || screen && b.transform.IsChildOf(screen.transform)));
		if (button == null) return words[0] + " is not on screen";
		// Invoke runs every listener on the button, not only the matched one.
		button.onClick.Invoke();
		return null;
	}

	static Button[] Pressable()
	{
		// FindObjectsOfType also skips objects that are not active, so a button on a hidden screen
		// is not pressable.
		return UnityEngine.Object.FindObjectsOfType<Button>().Where(b => b.enabled).ToArray();
	}

	static string[] Calls(Button button)
	{
		// Each persistent call is written as TargetType.Method, for example "HUD.PauseButton".
		return Enumerable.Range(0, button.onClick.GetPersistentEventCount())
			.Select(i => button.onClick.GetPersistentTarget(i).GetType().Name + "." + button.onClick.GetPersistentMethodName(i)).ToArray();
	}

	static string Swipe(string direction)
	{
		// Every swipe moves 300 pixels from (500, 500), with the press and the release each in its
		// own frame.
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

	/// <summary>The ball enters the newest active trigger, or hits the newest collider, named or tagged so.</summary>
	static string Touch(string what, bool trigger)
	{
		if (!Player.player) return "there is no ball";
		Collider other = UnityEngine.Object.FindObjectsOfType<Collider>()
			.LastOrDefault(c => c.enabled && c.isTrigger == trigger && c.gameObject != Player.player.gameObject && (c.CompareTag(what) || c.gameObject.name == what));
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
			// The tutorial prompts are null when there is no ball. The filter below drops them
			// along with hidden screens.
			GameObject[] screens = { hud.MenuCanvas, hud.HudCanvas, hud.PauseCanvas, hud.GameOverCanvas, hud.SaveMeCanvas, hud.NoCoinObj, hud.BuyScreen, hud.InfoScreen, hud.TutorialScreen, hud.ExitScreen, hud.InGameTutorialScreen, hud._goPanel,
				Player.player ? Player.player.SwipeLeftTutor : null, Player.player ? Player.player.SwiptRightTutor : null };
			Console.WriteLine("screens: " + string.Join(", ", screens.Where(s => s && s.activeInHierarchy).Select(s => s.name)));
			var title = new[] { ("Left", hud.Left_Anim), ("Right", hud.Right_Anim), ("R", hud.R_Anim) };
			string[] shown = title.Where(t => t.Item2.activeInHierarchy).Select(t => t.Item1).ToArray();
			if (shown.Length > 0) Console.WriteLine("title: " + string.Join(", ", shown));
			if (hud._Congrats_Img.enabled && hud._Congrats_Img.gameObject.activeInHierarchy) Console.WriteLine("congrats image");
		}
		// HUD calls are listed without their "HUD." prefix, while calls on other types keep
		// theirs.
		Console.WriteLine("buttons: " + string.Join(", ", Pressable().SelectMany(Calls).Select(c => c.StartsWith("HUD.") ? c.Substring(4) : c).Distinct()));
		foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
			if (text.enabled && text.text != "") Console.WriteLine("  " + text.name + ": " + text.text);
		Console.WriteLine("sections: " + string.Join(", ", UnityEngine.Object.FindObjectsOfType<RandomSetGen>().Select(s => s.name)));
		if (Player.player)
		{
			Transform ball = Player.player.transform;
			// Uses activeSelf, so a look is named even while the ball itself is hidden.
			var looks = Enumerable.Range(0, ball.childCount).Select(ball.GetChild).Where(c => c.name.StartsWith("World ") && c.gameObject.activeSelf).Select(c => c.name);
			Console.WriteLine(FormattableString.Invariant($"ball: {ball.position}  speed {Player.player.MoveSpeed}  look {string.Join(", ", looks)}"));
		}
		Console.WriteLine("score: " + HUD.Score + "  diamonds: " + PlayerPrefs.GetInt("CoinCount") + "  time scale: " + Time.timeScale);
	}
}
