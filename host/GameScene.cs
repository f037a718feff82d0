// Scene 1, built in code as Unity would load it from the scene file: the objects and inspector
// values that the game's scripts use, and nothing else. Missing art is blank.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Registers Build with Engine under scene Index, and Build makes every object in the scene.
/// Helpers such as Make, Box, Wire and Ball build the parts, and fields are set the way the
/// inspector would set them. Program.Start calls Register and then Engine.LoadScene(Index).
/// </summary>
public static class GameScene
{
	/// <summary>
	/// The scene number that Program.Start passes to Engine.LoadScene right after Register.
	/// </summary>
	public const int Index = 1;
	/// <summary>
	/// The size of GamePlay.SetPatterns: 17 sections, named "Set 0" to "Set 16". The tutorial set
	/// is extra and is not counted here.
	/// </summary>
	public const int SectionCount = 17;

	public static void Register()
	{
		// Build is handed over, not run. Nothing exists until Engine is asked to load Index.
		Engine.RegisterScene(Index, Build);
	}

	/// <summary>
	/// Every object in the scene passes through here. With no parent the object stays at the root,
	/// and with no tag it is "Untagged".
	/// </summary>
	static GameObject Make(string name, Transform parent = null, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.SetParent(parent);
		return go;
	}

	/// <summary>
	/// Returns the new component rather than its GameObject, so callers use .gameObject or
	/// .transform to reach the object.
	/// </summary>
	static T Make<T>(string name, Transform parent = null) where T : Component
	{
		return Make(name, parent).AddComponent<T>();
	}

	/// <summary>
	/// trigger true makes an overlap area, which Program's "enter" command reaches. false makes a
	/// solid collider, which "hit" reaches, since Program.Touch matches isTrigger exactly.
	/// </summary>
	static BoxCollider Box(GameObject go, bool trigger)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>The button's On Click entry: HUD's method, with the screen it closes as its argument when it takes one.</summary>
	static void Wire(GameObject button, HUD hud, string method, GameObject argument = null)
	{
		(button.GetComponent<Button>() ?? button.AddComponent<Button>()).onClick.AddPersistentListener(hud, method, argument);
	}

	/// <summary>A button in the screen for each HUD method, named after it.</summary>
	static void Buttons(HUD hud, Transform screen, params string[] methods)
	{
		// Each button object takes its method's name. The same name can therefore appear on
		// several screens, for example HomeButton on the pause and game-over screens, and
		// Program.Click tells them apart by its screen argument.
		foreach (string method in methods) Wire(Make(method, screen), hud, method);
	}

	/// <summary>
	/// Each entry is a separate Sprite object, so the count is all a caller chooses. For example, 4
	/// gives one per _UiButtons entry.
	/// </summary>
	static Sprite[] Sprites(int count)
	{
		var sprites = new Sprite[count];
		for (int i = 0; i < count; i++) sprites[i] = new Sprite { name = "blank" };
		return sprites;
	}

	static void Build()
	{
		// Start order is creation order: WorldsBgChange and GamePlay before HUD, as HUD.Start expects.
		Image background = Make<Image>("BG");
		// Six background colours, as many as the ball's World 1 to World 6 looks.
		WorldsBgChange worlds = Make<WorldsBgChange>("WorldsBgChange");
		worlds._bgImage = background;
		worlds._colorChangeSpeed = 2f;
		worlds._bgColor = new[]
		{
			new Color(0.05f, 0.35f, 0.4f, 1f), new Color(0.1f, 0.4f, 0.1f, 1f), new Color(0.45f, 0.4f, 0.05f, 1f),
			new Color(0.45f, 0.1f, 0.1f, 1f), new Color(0.05f, 0.2f, 0.45f, 1f), new Color(0.35f, 0.1f, 0.4f, 1f),
		};

		// The ball comes before GamePlay so that PlayerObj can be set at once.
		GameObject ball = Ball("Player");
		GamePlay gamePlay = Make<GamePlay>("GamePlay");
		gamePlay.PlayerObj = ball;
		gamePlay.SetPatterns = new GameObject[SectionCount];
		// Each section is made in turn, so "Set 0" is at index 0 and "Set 16" at index 16.
		for (int i = 0; i < SectionCount; i++) gamePlay.SetPatterns[i] = Section("Set " + i);
		// Every section gets the same array reference, not a copy. All sections and the tutorial
		// set therefore see one shared list of 17.
		foreach (GameObject set in gamePlay.SetPatterns) set.GetComponent<RandomSetGen>().Set = gamePlay.SetPatterns;
		// The tutorial set is kept apart from SetPatterns but shares its list.
		gamePlay.TutorialSet = Section("Set 0 Tutorial");
		gamePlay.TutorialSet.GetComponent<RandomSetGen>().Set = gamePlay.SetPatterns;
		// Two trigger children of the tutorial set, told apart by their tags TutorialColliderLeft
		// and TutorialColliderRight.
		Box(Make("Tutorial Left", gamePlay.TutorialSet.transform, "TutorialColliderLeft"), true);
		Box(Make("Tutorial Right", gamePlay.TutorialSet.transform, "TutorialColliderRight"), true);
		gamePlay.TutorCollider = Engine.MakePrefab("Tutorial Collider");
		// A solid box, unlike the tutorial set's triggers.
		Box(gamePlay.TutorCollider, false);
		gamePlay.DemoSet = Engine.MakePrefab("Demo Set");
		// Six trigger blocks tagged Block, in a row at z = 0 to 5 inside the demo set.
		for (int i = 0; i < 6; i++) Box(Make("Block", gamePlay.DemoSet.transform, "Block"), true).transform.position = new Vector3(0f, 0f, i);
		// A second ball, built the same way as the player, with its own Player component.
		gamePlay.DemoPlayer = Ball("Demo Player 2");
		gamePlay.DemoSetCollider = Engine.MakePrefab("Demo Set Collider");
		Box(gamePlay.DemoSetCollider, false);
		// Five root colliders, each named after its tag plus " Collider". Only glowRemove is a
		// trigger, so "enter glowRemove" reaches it while the other four are reached by "hit", for
		// example "hit GameOver".
		foreach (string tag in new[] { "GameOver", "ReduceBallSpeed", "GameoverCanvas", "glowRemove", "resettutorial" })
			Box(Make(tag + " Collider", null, tag), tag == "glowRemove");

		// These six objects get their components only; no inspector values are set.
		Make<GamePlay_LeftRight>("GamePlay_LeftRight");
		Make<ScheduleNotifications>("ScheduleNotifications");
		Make<PlayService_LeftRight>("PlayService_LeftRight");
		Make<DynamicScoreGetter>("DynamicScoreGetter");
		Make<CloudSave>("CloudSave");
		Make<LeftRRight_RateUs>("LeftRRight_RateUs");
		GameObject camera = Make("Main Camera", null, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraFollow>();
		// CameraFollow takes its offset as camera minus ball position. A ball at the origin gives
		// (0, 10, -6).
		camera.transform.position = new Vector3(0f, 10f, -6f);
		AudioSource music = Make<AudioSource>("BGAudio");
		music.clip = new AudioClip { name = "blank" };
		music.loop = true;
		// The music starts while the scene is still being built and loops with no end.
		music.Play();

		// The HUD is made last. Its tree holds every screen, and most HUD fields point into it.
		Hud();
	}

	/// <summary>The ball: twelve children, 4 its particles, 5 its tutorial canvas, 6 to 11 the world looks.</summary>
	static GameObject Ball(string name)
	{
		GameObject ball = Engine.MakePrefab(name);
		ball.tag = "Player";
		// The ball's own solid box. Program.Touch skips it when it searches for a collider to
		// touch.
		Box(ball, false);
		ball.AddComponent<AudioSource>();
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<Renderer>();
		Player player = ball.AddComponent<Player>();
		player.MoveSpeed = 6f;
		player.playerObj = ball;
		// Creation order fixes the child indices in the summary: Body 0, Shadow 1, Trail 2,
		// Running Set 3. A child added before Particles would shift the rest.
		Make("Body", ball.transform);
		Make("Shadow", ball.transform);
		Make("Trail", ball.transform);
		// Player gets the empty "Running Set" child object.
		player.CurrentlyRunningObjName = Make("Running Set", ball.transform);
		Make<ParticleSystem>("Particles", ball.transform);
		player.TutorialCanvas = Make<Canvas>("Tutorial Canvas", ball.transform);
		// Both swipe prompts sit under the tutorial canvas, and each has one Image.
		player.SwipeLeftTutor = Make("Swipe Left Tutor", player.TutorialCanvas.transform);
		Make<Image>("Image", player.SwipeLeftTutor.transform);
		player.SwiptRightTutor = Make("Swipe Right Tutor", player.TutorialCanvas.transform);
		Make<Image>("Image", player.SwiptRightTutor.transform);
		for (int world = 1; world <= 6; world++)
		{
			GameObject look = Make("World " + world, ball.transform);
			// Only World 1 starts active. Program.Show lists the active World children as the
			// ball's look.
			look.SetActive(world == 1);
			Make("Ball", look.transform);
			// Each look has one Ball and three Glow children under the same name.
			Make("Glow", look.transform);
			Make("Glow", look.transform);
			Make("Glow", look.transform);
		}
		player.GameOverSound = new AudioClip { name = "blank" };
		player.levelUpSound = new AudioClip { name = "blank" };
		player.LeftRotateSound = new AudioClip { name = "blank" };
		player.RightRotateSound = new AudioClip { name = "blank" };
		player.CoinCollectSound = new AudioClip { name = "blank" };
		return ball;
	}

	/// <summary>A track section: blocks that rise into place, a scoring corner and the next one's spawn point.</summary>
	static GameObject Section(string name)
	{
		// The section root also carries a trigger box, outside its blocks and corner.
		GameObject set = Engine.MakePrefab(name);
		Box(set, true);
		RandomSetGen generator = set.AddComponent<RandomSetGen>();
		SetAnim rise = set.AddComponent<SetAnim>();
		rise.Speed = 20f;
		rise.OffsetPostion = -5f;
		// The four trigger blocks sit at z = 0 to 3. The corner follows at z = 4 and the spawn
		// point at z = 5, all in one line.
		for (int i = 0; i < 4; i++) Box(Make("Block", set.transform, "Block"), true).transform.position = new Vector3(0f, 0f, i);
		GameObject corner = Make("Corner", set.transform);
		// The corner is the only object in the scene put on layer 10.
		corner.layer = 10;
		corner.transform.position = new Vector3(0f, 0f, 4f);
		Box(corner, true);
		GameObject spawn = Make("Spawn Point", set.transform);
		spawn.transform.position = new Vector3(0f, 0f, 5f);
		// Each section's generator has one position: its own spawn point.
		generator.Position = new[] { spawn };
		return set;
	}

	static void Hud()
	{
		GameObject root = Make("HUD");
		root.AddComponent<AudioSource>();
		HUD hud = root.AddComponent<HUD>();
		// Sets CoinCost to 1.
		hud.CoinCost = 1;
		hud.ButtonClick = new AudioClip { name = "blank" };
		hud.BGImages = Sprites(1);
		// Five player colours, one fewer than the six world looks.
		hud.PlayerRendColor = new[] { Color.cyan, Color.green, Color.yellow, Color.red, Color.white };

		hud.BG = Make("HUD Background", root.transform);
		hud._Bg = Make("_Bg", root.transform);
		// _Bg starts hidden while _Bg2 starts shown.
		hud._Bg.SetActive(false);
		hud._Bg2 = Make("_Bg2", root.transform);
		hud.Bg1 = Make<Image>("Bg1", root.transform);
		hud.Bg2 = Make<Image>("Bg2", root.transform);

		// The top three, seen on the menu and on the game-over screen.
		Transform board = Make("Leader Board", root.transform).transform;
		hud.HighScore1Text = Make<Text>("HighScore1", board);
		hud.HighScore2Text = Make<Text>("HighScore2", board);
		hud.HighScore3Text = Make<Text>("HighScore3", board);

		// The menu, with the world selection.
		Transform menu = (hud.MenuCanvas = Make("MenuCanvas", root.transform)).transform;
		hud._highScore_txt = Make<Text>("HighScoreMenu", menu);
		hud.Left_Anim = Make<Image>("Title Left", menu).gameObject;
		hud.Right_Anim = Make<Image>("Title Right", menu).gameObject;
		hud.R_Anim = Make<Image>("Title R", menu).gameObject;
		hud.playObject = Make<Button>("Play", menu).gameObject;
		Wire(hud.playObject, hud, "PlayButton");
		// The particles are a child of the Play button, so they show and hide with it.
		Make<ParticleSystem>("Play Particles", hud.playObject.transform);
		hud.UnlockObject = Make("UnlockText", menu);
		// The unlock texts start hidden with their parent.
		hud.UnlockObject.SetActive(false);
		hud.scoreText_Unlock = Make<Text>("Unlock Score", hud.UnlockObject.transform);
		hud.diamondText_Unlock = Make<Text>("Unlock Diamonds", hud.UnlockObject.transform);
		hud.Tap_to_Unlock = Make<Text>("Tap To Unlock", hud.UnlockObject.transform);
		// "Tap To Unlock" is a Text, so Wire adds the Button its On Click needs.
		Wire(hud.Tap_to_Unlock.gameObject, hud, "DiamondCount");
		hud.unlockText = Make("Unlock Hint", menu);
		hud.unlockText.SetActive(false);
		hud._TapImage = Make<Image>("Tap Image", menu).gameObject;
		hud._NextArrow = Make<Button>("Next Arrow", menu).gameObject;
		hud._PreArrow = Make<Button>("Previous Arrow", menu).gameObject;
		// Only the next arrow shows at first. The previous one starts hidden.
		hud._PreArrow.SetActive(false);
		Wire(hud._NextArrow, hud, "NextButton");
		Wire(hud._PreArrow, hud, "PreviousButton");
		hud.AudioOn = Make<Button>("Audio On", menu).gameObject;
		hud.AudioOff = Make<Button>("Audio Off", menu).gameObject;
		// Both audio buttons call AudioButton. The two differ only in their object.
		Wire(hud.AudioOn, hud, "AudioButton");
		Wire(hud.AudioOff, hud, "AudioButton");
		hud._TotalDiamonds = Make("Total Diamonds", menu);
		hud._TotalDiamonds_txt = Make<Text>("Total Diamonds Text", hud._TotalDiamonds.transform);
		hud._UiButtons = new GameObject[4];
		string[] buttons = { "Play Button Art", "Exit Button Art", "Info Button Art", "Cart Button Art" };
		// Four image objects in this order: Play, Exit, Info, Cart. Index 0 gets no On Click here.
		for (int i = 0; i < buttons.Length; i++) hud._UiButtons[i] = Make<Image>(buttons[i], menu).gameObject;
		Wire(hud._UiButtons[1], hud, "ExitButton");
		Wire(hud._UiButtons[2], hud, "InfoButton");
		Wire(hud._UiButtons[3], hud, "BuyButton");
		// Menu buttons that exist only as named objects with their listeners.
		Buttons(hud, menu, "TutorialButton", "LeaderBoard", "CloudSave_But", "Link", "LoadLeaderboard", "PrintLB", "NextGet", "submitLeaderBoardScore_Cheat");
		hud._uiButtons_Cyan = Sprites(4);
		hud._uiButtons_Green = Sprites(4);
		hud._UIButton_Yellow = Sprites(4);
		hud._UIButtons_Red = Sprites(4);
		hud._UIButtons_Blue = Sprites(4);
		hud._UIButton_Purple = Sprites(4);

		hud.InfoScreen = Make("InfoScreen", root.transform);
		Buttons(hud, hud.InfoScreen.transform, "InfoBackButton", "Eula", "Privacypolicy", "support");
		// The only listener here with an argument: Close receives the InfoScreen it belongs to.
		Wire(Make("Close", hud.InfoScreen.transform), hud, "Close", hud.InfoScreen);
		hud.TutorialScreen = Make("TutorialScreen", root.transform);
		Buttons(hud, hud.TutorialScreen.transform, "TutorialClostButton");
		hud.ExitScreen = Make("ExitScreen", root.transform);
		// InfoScreen and TutorialScreen start active, while ExitScreen and InGameTutorialScreen
		// start hidden.
		hud.ExitScreen.SetActive(false);
		Buttons(hud, hud.ExitScreen.transform, "ExitYesButton", "ExitNoButton");
		hud.InGameTutorialScreen = Make("InGameTutorialScreen", root.transform);
		hud.InGameTutorialScreen.SetActive(false);
		Buttons(hud, hud.InGameTutorialScreen.transform, "InGameTutorialCloseButton");

		// The shop: its panel is child 0.
		hud.BuyScreen = Make("BuyScreen", root.transform);
		// A RectTransform is also a Transform, so the panel can serve as a parent directly.
		Transform shop = Make<RectTransform>("Shop Panel", hud.BuyScreen.transform);
		hud._2kDiamonds = Make<Text>("Price 2000 Diamonds", shop);
		hud._10kDiamonds = Make<Text>("Price 5000 Diamonds", shop);
		hud._unlockAll = Make<Text>("Price 12000 Diamonds", shop);
		hud._Insuff_Bg = Make<Image>("Insufficient Background", shop);
		Buttons(hud, shop, "BuyCoins_3k", "BuyCoins_10k", "BuyCoins_UnlockAll", "Buy_NoAds", "IAP_WatchVideo");
		// "Close Shop" is outside the panel, so it becomes BuyScreen's second child.
		Wire(Make("Close Shop", hud.BuyScreen.transform), hud, "CloseBuyScreen");

		// The in-game HUD.
		Transform inGame = (hud.HudCanvas = Make("HudCanvas", root.transform)).transform;
		hud.ScoreText = Make<Text>("Score", inGame);
		hud.hudCoinCountText = Make<Text>("Diamonds", inGame);
		hud.HighScore_Text = Make<Text>("High Score Banner", inGame);
		hud._pauseBtn = Make<Button>("Pause Button", inGame).gameObject;
		Wire(hud._pauseBtn, hud, "PauseButton");
		hud._Congrats_Img = Make<Image>("Congrats", inGame);
		hud.userIcon_Canvas = Make("User Icon", inGame);
		hud.userInfo_Canvas = Make("User Info", inGame);
		// Kept in no HUD field; these exist only as children of User Info.
		Make<Text>("NextHighScorer", hud.userInfo_Canvas.transform);
		Make<Text>("NextHighScorerScore", hud.userInfo_Canvas.transform);
		Make<Image>("NextHighScoreUserIcon", hud.userInfo_Canvas.transform);
		hud._goPanel = Make("GoPanel", inGame);
		// A play321 component sits on the hidden GoPanel. Program's "click play321.GameStart"
		// finds it only while the panel is active.
		hud._goPanel.AddComponent<play321>();
		hud._goPanel.SetActive(false);
		hud.PlayerRend = Make<ParticleSystem>("Player Particles", inGame);

		Transform pause = (hud.PauseCanvas = Make("PauseCanvas", root.transform)).transform;
		hud.PauseScoreText = Make<Text>("Pause Score", pause);
		hud.PauseHighScoreText = Make<Text>("Pause High Score", pause);
		hud.PauseAudioOn = Make<Button>("Pause Audio On", pause).gameObject;
		hud.PauseAudioOff = Make<Button>("Pause Audio Off", pause).gameObject;
		Wire(hud.PauseAudioOn, hud, "AudioButton");
		Wire(hud.PauseAudioOff, hud, "AudioButton");
		// HomeButton appears here and again on the game-over panel.
		Buttons(hud, pause, "ResumeButton", "HomeButton");

		// Game over, with the save-me offer and the too-few-diamonds panel.
		Transform over = (hud.GameOverCanvas = Make("GameOverCanvas", root.transform)).transform;
		hud.gameover_Bg = Make<Image>("Game Over Background", over);
		hud._GameOver_Panel = Make("GameOverPanel", over);
		hud.GameOverScoreText = Make<Text>("Game Over Score", hud._GameOver_Panel.transform);
		hud.GameOverHighScoreText = Make<Text>("Game Over High Score", hud._GameOver_Panel.transform);
		hud._playerRankDisplay_txt = Make<Text>("Rank", hud._GameOver_Panel.transform);
		hud.CoinCountText = Make<Text>("Game Over Diamonds", hud._GameOver_Panel.transform);
		hud._reStartBut = Make<Button>("Restart", hud._GameOver_Panel.transform);
		Wire(hud._reStartBut.gameObject, hud, "RestartButton");
		// LeaderBoard is also on the menu, and HomeButton is also on the pause screen.
		Buttons(hud, hud._GameOver_Panel.transform, "HomeButton", "SaveMeButton", "LeaderBoard");
		hud.SaveMeCanvas = Make("SaveMeCanvas", over);
		hud.TimerText = Make<Text>("Save Me Timer", hud.SaveMeCanvas.transform);
		// CoinCostText hangs on the game-over canvas itself, not under SaveMeCanvas.
		hud.CoinCostText = Make<Text>("Save Me Cost", over);
		hud.NoCoinObj = Make("NoCoinObj", over);
		hud.GameOvrCoinCnt = Make<Text>("Insufficient Diamonds", hud.NoCoinObj.transform);
		hud._gameoverBuyCoins = Make<Text>("Insufficient Price", hud.NoCoinObj.transform);
		hud._rewaredVideo_Diamonds = Make<Text>("Video Diamonds", hud.NoCoinObj.transform);
		// BuyButton is also wired to the menu's Cart image, so "click BuyButton" picks whichever
		// is found first unless a screen is named.
		Buttons(hud, hud.NoCoinObj.transform, "Insuff_WatchVideo", "BuyButton");
		// The shop disables this close while it shows over the panel.
		hud._CloseBut = Make("CloseSaveMe", hud.NoCoinObj.transform);
		// Wires the _CloseBut object to the HUD's CloseSaveMe method.
		Wire(hud._CloseBut, hud, "CloseSaveMe");

		hud.playerTexture = Make("Player Texture", root.transform);
	}
}
