using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using KHD;

/// <summary>
/// Other scripts reach this component through the static hud field. Start and RandomBg dereference
/// Player.player, GamePlay.gamePlay and WorldsBgChange.Instance without checks, so those singletons
/// must already be set when this Start runs.
/// </summary>
public class HUD : MonoBehaviour
{
    public Image Bg1, Bg2;
    /// <summary>
    /// Being static, it keeps its value across the SceneManager.LoadScene(1) calls; Start sets it
    /// to 0 on a menu or restart entry and reloads it from the Score key on a continued run. Update
    /// copies it into ScoreText every frame and raises the HighScore key whenever it is larger, and
    /// SetUnLock compares it with the unlock thresholds.
    /// </summary>
    public static int Score;//Static Object

    [Header("Score")]
    public Text ScoreText;//Score Text updated in Update method

    [Header("Coin Count")]
    public static int CoinCount;
    /// <summary>
    /// Holds the balance left after SaveMeButton takes the continue price, before it is written
    /// back to the CoinCount key.
    /// </summary>
    int NewCoinCount;

    /// <summary>
    /// Base continue price set in the inspector. A menu start or a restart writes it to the
    /// CoinCost key, and the continued-run branch of Start doubles the stored price; SaveMeButton
    /// charges the key, not this field.
    /// </summary>
    public int CoinCost;

    public Text CoinCountText;
    public Text CoinCostText;
    public Text hudCoinCountText;
    public Text GameOvrCoinCnt;
    public GameObject NoCoinObj;

    [Header("Game Over")]
    public bool GameOver;   //Boolean for gameover

    public GameObject GameOverCanvas;

    public Text GameOverScoreText;
    public Text GameOverHighScoreText;

    [Header("Save Me")]
    public GameObject SaveMeCanvas;
    public Text TimerText;

    /// <summary>
    /// Seconds shown in TimerText on the game over screen. gameOver lowers it by one each time its
    /// accumulated deltaTime passes one second; it starts again at 3 only when the scene is loaded
    /// again and the component is created anew.
    /// </summary>
    float SaveMeTime = 3f;

    /// <summary>
    /// Static, so it survives the reload that SaveMeButton starts; Start's continued-run branch
    /// then opens _goPanel with time frozen. While it is true, Update does not show the "HIGH
    /// SCORE" banner. HomeButton and RestartButton clear it.
    /// </summary>
    static bool _saveMeBut_Click;

    public Text _rewaredVideo_Diamonds;

    [Header("Pause")]
    public bool Pause;      //Boolean for Pause

    public GameObject PauseCanvas;

    public Text PauseScoreText;

    public GameObject PauseAudioOn, PauseAudioOff;
    public Text PauseHighScoreText;

    [Header("HUD")]
    public bool ShowHud;    //Boolean For ShowHud

    public GameObject HudCanvas;
    public ParticleSystem PlayerRend;
    public Color[] PlayerRendColor;
    public Text HighScore_Text;//High Score Text

    [Header("Menu")]
    public bool ShowMenu;   //Boolean For Show Menu

    public GameObject Demo;
    public GameObject MenuCanvas;

    public GameObject InfoScreen;
    public GameObject ExitScreen;
    public GameObject BuyScreen;
    

    [Header("Tutorial")]
    public GameObject TutorialScreen;      //Tutorial Screen

    public GameObject InGameTutorialScreen;//InGame Tutorial Screen
    public int TutorialVisibleCount;

    [Header("Audio Button Images")]
    public GameObject AudioOn;         //Audio Button Toogle from images
    public GameObject AudioOff;

    [Header("Leader Board")]
    public Text HighScore1Text;
    public Text HighScore2Text;
    public Text HighScore3Text;
    /// <summary>
    /// Lets gameOver update the top three table only once per scene: Start sets it to true and the
    /// first gameOver call clears it before calling HighScore.
    /// </summary>
    bool CanUpdateHighScore;

    [Header("BG")]
    public GameObject BG;

    public Sprite BGImage;
    public Sprite[] BGImages;

    int RandomTex;

    [Header("Player Texture")]
    public GameObject playerTexture;

    public GameObject[] PlayerTexList;

    [Header("Block Texture")]
    [Header("Misc")]
    private float textTimer = 0f;

    public bool GameStarted;

    [Header("Audio Source")]
    public AudioSource SoundSource;//Main Audio Source in scene

    [Header("Audio Source")]
    public AudioSource BGAudioSound;

    public AudioClip ButtonClick;//ButtonClick AudioClip
    public AudioClip[] BgSound;

    [Header("HUD Static Ref")]
    public static HUD hud;//Static Object

    public GameObject _goPanel;


    GameObject playerObj;
    Player player;

    /// <summary>
    /// Copy of the TextureNo key taken by PlayButton, which Block_texture switches on.
    /// </summary>
    int textureNo;

    public Color StartColor;
    public Color EndColor;
    public Color ApplColor;

    public float Lerp;

    /// <summary>
    /// World index shared by NextArrow, PreviousArrow, ShowScoreDiamonds and ParticleChange: the
    /// arrow methods store the target world here and the other two switch on it. Several loops in
    /// this class declare their own i, which hides this field inside those loops.
    /// </summary>
    public int i;
    public int j;

    int RemainingCoins;

    public bool textureChange_Next;
    public bool textureChange_Previous;

    public bool character_Unlock;
    public bool _GameOver_Panel_Activate;

    /// <summary>
    /// Static flag that is true once a run has been asked for: PlayButton, RestartButton and
    /// SaveMeButton set it, HomeButton clears it. Start skips the menu preview of the chosen world
    /// while it is true, and PlayButton clears it again after SelectedPlayer.
    /// </summary>
    public static bool gamePlayStarted;

    /// <summary>
    /// particle1_Active to particle6_Active are set by SelectedPlayer for TextureNo 0 to 5 in turn,
    /// so particleN belongs to TextureNo N minus 1. Being static they survive a reload, and
    /// RandomBg(2) restores a world's look on a continued run only when its flag was set by an
    /// earlier PlayButton.
    /// </summary>
    public static bool particle1_Active;
    public static bool particle2_Active;
    public static bool particle3_Active;
    public static bool particle4_Active;
    public static bool particle5_Active;
    public static bool particle6_Active;

    public GameObject playObject;
    

    public GameObject UnlockObject;
    public GameObject unlockText;
    public GameObject _TapImage;
    public Text scoreText_Unlock;
    public Text diamondText_Unlock;
    public Text Tap_to_Unlock;
    public Text _TotalDiamonds_txt;
    static bool _firstTime;

    /// <summary>
    /// While true, gameOver leaves GameOverCanvas hidden; CloseSaveMe sets it back to false.
    /// </summary>
    static bool _InsuffActive1;
    static bool _InsuffActive2;
    public Button _reStartBut;
    

    public Image gameover_Bg;
    public GameObject _Bg;
    public GameObject _Bg2;
    public GameObject _NextArrow;
    public GameObject _PreArrow;
    public GameObject _CloseBut;
    public GameObject _GameOver_Panel;

    public GameObject _TotalDiamonds;

    public GameObject _pauseBtn;

    /// <summary>
    /// Set when Escape opens the pause screen from the HUD, and cleared when Escape closes the
    /// pause screen again.
    /// </summary>
    bool PauseAppear;
    bool exitAppear;

    [Header("UIColor_Green")]
    public Sprite[] _uiButtons_Green;

    [Header("UIColor_Cyan")]
    public Sprite[] _uiButtons_Cyan;

    [Header("UIColor_Blue")]
    public Sprite[] _UIButtons_Blue;

    [Header("UIColor_Red")]
    public Sprite[] _UIButtons_Red;

    [Header("UIColor_Yellow")]
    public Sprite[] _UIButton_Yellow;

    [Header("UIColor_Purple")]
    public Sprite[] _UIButton_Purple;

    public GameObject[] _UiButtons;


    public Text _playerRankDisplay_txt;

    bool _goNumerStart;
    public float Duration = 1f;

    float _HighScorerTimer;

    int _rateUs;

    /// <summary>
    /// Static flag that is true from a resume or restart until PlayerscriptEnable runs 0.1 seconds
    /// later. While it is true, the Escape handler in Update will not reopen the pause screen from
    /// the HUD.
    /// </summary>
    public static bool GoPanel_Active;

    /// <summary>
    /// Static flag set by PauseButton and SaveMeButton and cleared by ResumeButton, HomeButton,
    /// RestartButton and the continued-run branch of Start.
    /// </summary>
    public static bool GoPanel_Active1;

    [Header("InAppPurchase")]
    public Text _2kDiamonds;
    public Text _10kDiamonds;
    public Text _unlockAll;
    public Text _gameoverBuyCoins;


    string _2kPrice;
    string _10kPrice;
    string _unlockAllPrice;

    [Header("Title")]
    public GameObject Right_Anim;
    public GameObject Left_Anim;
    public GameObject R_Anim;

    [Header("Additional Changes")]
    public Text _highScore_txt;
    public Image _Congrats_Img;
    public Image _Insuff_Bg;

    int[] _unlockWorlds;

    /// <summary>
    /// Static flag set by SetUnLock whenever a score threshold unlocks a world.
    /// </summary>
    public static bool ScoreToUnlock;

    [Header("PlayerIcons")]
    public Text NextHighScore_Name;

	[Header("PlayerIcons")]
    public Text NextHighScore;
    public Image NextHighScoreUserIcon;

    /// <summary>
    /// Created in Start; gameOver shows userInfo_Canvas only while this reference is not null.
    /// </summary>
    public OtherPlayerAllInfo OtherPlyrInfo;
    public long OLD_OtherPlyrInfo_Score;

    public GameObject userIcon_Canvas;
    public GameObject userInfo_Canvas;

    private void Awake()
    {  
        // The play button stays disabled until R_Title enables it, 0.6 seconds after Start, so it
        // cannot be pressed before the last title piece appears.
        playObject.GetComponent<Button>().enabled = false;

        // UnlockActive is 1 whenever the selector last stopped on a locked world, because
        // NextArrow, PreviousArrow and CloudDataToUnlockWorlds set it there. If the scene loads in
        // that state, the selection goes back to world 0 and the first tap hint flag is cleared,
        // so a locked world is never the one that Start previews or PlayButton applies.
        if (PlayerPrefs.GetInt("UnlockActive") == 1)
        {
            PlayerPrefs.SetInt("TextureNo", 0);
            PlayerPrefs.SetInt("UnlockActive", 0);
            PlayerPrefs.SetInt("Tap_Image_Active1", 0);
        }

        // Fills the three leaderboard labels from the stored table before any run ends; unset keys
        // show as 0.
        HighScoreTextFunc();

        // The three title pieces start hidden, and Start's Invoke calls reveal them at 0.5, 0.55
        // and 0.6 seconds.
        Left_Anim.SetActive(false);
        Right_Anim.SetActive(false);
        R_Anim.SetActive(false);

        
        _Congrats_Img.enabled = false;

        _Insuff_Bg.enabled = false;
    }


    void Start()
    {

        // The staggered delays reveal the title from left to right. R_Title comes last because it
        // also turns the play button back on.
        Invoke("LeftTitleActivate", 0.5f);
        Invoke("TitleActivate", 0.55f);
        Invoke("R_Title", 0.6f);

        Supersonic.Agent.validateIntegration();//Not Neccessary
        Supersonic.Agent.start();       //Initialise Supersonic HAVE TO CALL WITHIN ANY OTHER SUPERSONIC METHOD

		// Both the interstitial and the rewarded video are initialised with the same app key and
		// the device advertiser id. The rewarded video is what IAP_WatchVideo and
		// Insuff_WatchVideo show later.
		Supersonic.Agent.initInterstitial("YOUR_SUPERSONIC_APP_KEY", Supersonic.Agent.getAdvertiserId());

        Supersonic.Agent.initRewardedVideo("YOUR_SUPERSONIC_APP_KEY", Supersonic.Agent.getAdvertiserId());

        OtherPlyrInfo = new OtherPlayerAllInfo();
        
        // These lookups replace any references set in the inspector. GameObject.Find only returns
        // active objects, so if an object with this name is missing or inactive, GetComponent is
        // called on null and Start throws here.
        NextHighScore_Name = GameObject.Find("NextHighScorer").GetComponent<Text>();

        NextHighScoreUserIcon = GameObject.Find("NextHighScoreUserIcon").GetComponent<Image>();
        NextHighScore = GameObject.Find("NextHighScorerScore").GetComponent<Text>();

        Input.multiTouchEnabled = false;    //Disable multitouch while single touching 
        CanUpdateHighScore = true;
        SoundSource = GetComponent<AudioSource>();
        // Other scripts use HUD.hud, and it is only assigned here in Start. Code that reads it
        // earlier, such as in its own Awake, gets whatever an earlier scene load left in the
        // static field, or null.
        hud = this;

        SaveMeCanvas.SetActive(false);

        NoCoinObj.SetActive(false);
        NextUserLBDetails(false);

        BG.SetActive(true);

        // The CoinCount key is the stored balance; the static field and the HUD label are both
        // filled from it.
        CoinCount = PlayerPrefs.GetInt("CoinCount");
        hudCoinCountText.text = "" + PlayerPrefs.GetInt("CoinCount");

       Demo = GameObject.Find("Demo Player 2(Clone)");

        // Stores the player clone found by name on the Player singleton, where RandomBg,
        // SelectedPlayer, PauseButton and gameOver later use it.
        Player.player.playerObj = GameObject.Find("Player(Clone)");

        _TotalDiamonds_txt.text = PlayerPrefs.GetInt("CoinCount").ToString();

        // Shows the larger of the leaderboard score and the local best. For example, with
        // CurrentLBScore 1200 and HighScore 900 the label reads 1200. The three branches cover
        // every pair of values, and when the two are equal the local value is shown.
        if(PlayerPrefs.GetInt("CurrentLBScore") > PlayerPrefs.GetInt("HighScore"))
        {
            _highScore_txt.text = "High Score : " + PlayerPrefs.GetInt("CurrentLBScore").ToString();
        }
        else if(PlayerPrefs.GetInt("HighScore") > PlayerPrefs.GetInt("CurrentLBScore"))
        {
            _highScore_txt.text = "High Score : " + PlayerPrefs.GetInt("HighScore").ToString();
        }
        else if (PlayerPrefs.GetInt("HighScore") == PlayerPrefs.GetInt("CurrentLBScore"))
        {
            _highScore_txt.text = "High Score : " + PlayerPrefs.GetInt("HighScore").ToString();
        }

        // Re-arms the one-time "HIGH SCORE" banner in Update. HighTextDisable sets this key to 1
        // once the banner has been shown.
        PlayerPrefs.SetInt("firsttime", 0);

        // if sound is on
        if (PlayerPrefs.GetInt("Audio") == 0)
        {
            SoundSource.Play();
            AudioOn.SetActive(true);
            AudioOff.SetActive(false);

            PauseAudioOn.SetActive(true);
            PauseAudioOff.SetActive(false);

        }
        // if sound is off
        if (PlayerPrefs.GetInt("Audio") == 1)
        {
            // Muting clears the clip and stops the source. The separate background music object is
            // looked up by name and stopped too.
            SoundSource.loop = false;
            SoundSource.clip = null;
			SoundSource.Stop();
            AudioOn.SetActive(false);
            AudioOff.SetActive(true);

            PauseAudioOn.SetActive(false);
            PauseAudioOff.SetActive(true);

            BGAudioSound = GameObject.Find("BGAudio").GetComponent<AudioSource>();
            BGAudioSound.Stop();
        }

		
		
        //Normal Start
        if (PlayerPrefs.GetInt("Restart") == 0)
        {
            Score = 0;                  //Set Score to 0 
            PlayerPrefs.SetInt("Score", 0);
            // Resets the stored continue price to the inspector base, so each new run starts at
            // the cheapest continue.
            PlayerPrefs.SetInt("CoinCost", CoinCost);
       
            GameStarted = false;        //Game didnt Start
            ShowCanvas(false, false, false, true, false, false, false);   //Show Menu
            BG.SetActive(true);
            RandomBg(0);
        }
        else if (PlayerPrefs.GetInt("Restart") == 1)
        {
            Score = 0;                  //Set Score to 0 
            PlayerPrefs.SetInt("Score", 0);
            PlayerPrefs.SetInt("Restart", 0);
            PlayerPrefs.SetInt("CoinCost", CoinCost);
            // Time is set back to 1 here because the run that ended may have been paused or behind
            // the exit dialog, both of which set the time scale to 0.
            Time.timeScale = 1;
            GameStarted = true;         //Game Started
            // Until the Tutorial key reaches 1, every canvas is hidden. After that the HUD and the
            // next-leaderboard-player panel are shown.
            if (PlayerPrefs.GetInt("Tutorial") >= 1)
            {
                ShowCanvas(true, false, false, false, false, false, false);
                NextUserLBDetails(true);
            }
            else
            {
                ShowCanvas(false, false, false, false, false, false, false);
            }
            BG.SetActive(true);
            RandomBg(1);
        }
        else if (PlayerPrefs.GetInt("Restart") == 2)
        {
            // A continued run opens _goPanel with time frozen and the pause button disabled. The
            // flag was set by SaveMeButton before the reload and survives because it is static.
            if(_saveMeBut_Click)
            {
                _goPanel.SetActive(true);
                _pauseBtn.GetComponent<Button>().enabled = false;
                Time.timeScale = 0f;
            }

            PlayerPrefs.SetInt("Restart", 0);
            _playerRankDisplay_txt.enabled = false;
           
            ShowCanvas(true, false, false, false, false, false, false);
            NextUserLBDetails(true);
            GameStarted = true;
            BG.SetActive(true);
            RandomBg(2);

            // Restores the score that SaveMeButton wrote just before the reload, so the continued
            // run keeps its points.
            Score = PlayerPrefs.GetInt("Score");
            // A stored price of 0 means the key was never written, so it is seeded with the
            // inspector base before the doubling below.
            if (PlayerPrefs.GetInt("CoinCost") == 0)
            {
                PlayerPrefs.SetInt("CoinCost", CoinCost);
                
            }
            // Doubles the stored price on each continue while it is below 32. For example, a
            // stored 4 sets CoinCost to 4, cost becomes 4 + 4 = 8, and 8 is stored and shown; 16
            // becomes 32, and 32 or more is left unchanged. The series 1, 2, 4, 8, 16, 32 matches
            // the cases that SaveMeButton logs.
            if (PlayerPrefs.GetInt("CoinCost") > 0 && PlayerPrefs.GetInt("CoinCost") < 32)
            {
                int cost = PlayerPrefs.GetInt("CoinCost");
                CoinCost = cost;

                cost = cost + CoinCost;

                PlayerPrefs.SetInt("CoinCost", cost);
                
                CoinCost = PlayerPrefs.GetInt("CoinCost");
                CoinCostText.text = "" + PlayerPrefs.GetInt("CoinCost");
            }

            GoPanel_Active1 = false;
        }


        // Menu preview of the stored world when no run is starting. The Demo object's children 6
        // to 11 are the six world looks, at index TextureNo plus 6; world 0 turns on child 6,
        // turns off 7 to 11 and puts the cyan sprites on every UI button.
        if (PlayerPrefs.GetInt("TextureNo") == 0 && gamePlayStarted == false)
        {
            if (GameStarted == false)
            {

                BG.SetActive(true);
                Demo.transform.GetChild(6).gameObject.SetActive(true);
                Demo.transform.GetChild(11).gameObject.SetActive(false);

                Left_Anim.GetComponent<Image>().color = new Color(0.0f, 1f, 1f, 1f);
                Right_Anim.GetComponent<Image>().color = new Color(0.0f, 1f, 1f, 1f);
                R_Anim.GetComponent<Image>().color = new Color(0.0f, 1f, 1f, 1f);

                WorldsBgChange.Instance.SwitchWorldsBgColor(0);

                for (int j = 0; j < _UiButtons.Length; j++)
                {

                    _UiButtons[j].GetComponent<Image>().sprite = _uiButtons_Cyan[j];

                }

                Demo.transform.GetChild(7).gameObject.SetActive(false);
                Demo.transform.GetChild(8).gameObject.SetActive(false);
                Demo.transform.GetChild(9).gameObject.SetActive(false);
                Demo.transform.GetChild(10).gameObject.SetActive(false);
            }
        }
        // Worlds 1 to 5 are previewed only while their Particle key is 1. In each loop the lower
        // children are turned off until the loop reaches the target child, which is turned on;
        // then child 11 is turned off unless it is the target, and the return leaves Start at
        // once, so neither the later blocks nor HomeBut_Start run.
        if (PlayerPrefs.GetInt("TextureNo") == 1 && gamePlayStarted == false && GameStarted == false && PlayerPrefs.GetInt("Particle_1") == 1)
        {
            playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(0.28f, 1f, 0f, 1f);

            Left_Anim.GetComponent<Image>().color = new Color(0.28f, 1f, 0f, 1f);
            Right_Anim.GetComponent<Image>().color = new Color(0.28f, 1f, 0f, 1f);
            R_Anim.GetComponent<Image>().color = new Color(0.28f, 1f, 0f, 1f);

            WorldsBgChange.Instance.SwitchWorldsBgColor(1);

            for (int i = 6; i <= 11; i++)
            {
                if (i == 7)
                {

                    Demo.transform.GetChild(7).gameObject.SetActive(true);
                    _PreArrow.SetActive(true);
                    PlayerPrefs.SetInt("TextureNo", PlayerPrefs.GetInt("TextureNo"));

                    for (int j = 0; j < _UiButtons.Length; j++)
                    {

                        _UiButtons[j].GetComponent<Image>().sprite = _uiButtons_Green[j];

                    }

                    Demo.transform.GetChild(11).gameObject.SetActive(false);

                    return;
                }
                else
                {
                    Demo.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
        if (PlayerPrefs.GetInt("TextureNo") == 2 && gamePlayStarted == false && GameStarted == false && PlayerPrefs.GetInt("Particle_2") == 1)
        {
            playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(1f, 0.92f, 0.23f, 1f);

            Left_Anim.GetComponent<Image>().color = new Color(1f, 0.92f, 0.23f, 1f);
            Right_Anim.GetComponent<Image>().color = new Color(1f, 0.92f, 0.23f, 1f);
            R_Anim.GetComponent<Image>().color = new Color(1f, 0.92f, 0.23f, 1f);

            WorldsBgChange.Instance.SwitchWorldsBgColor(2);

            for (int i = 6; i <= 11; i++)
            {
                if (i == 8)
                {

                    Demo.transform.GetChild(8).gameObject.SetActive(true);

                    for (int j = 0; j < _UiButtons.Length; j++)
                    {

                       _UiButtons[j].GetComponent<Image>().sprite = _UIButton_Yellow[j];

                    }

                    _PreArrow.SetActive(true);

                    Demo.transform.GetChild(11).gameObject.SetActive(false);
                    PlayerPrefs.SetInt("TextureNo", PlayerPrefs.GetInt("TextureNo"));
                    return;
                }
                else
                {
                    Demo.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }

        if (PlayerPrefs.GetInt("TextureNo") == 3 && gamePlayStarted == false && GameStarted == false && PlayerPrefs.GetInt("Particle_3") == 1)
        {
            playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(1f, 0.32f, 0.32f, 1f);

            Left_Anim.GetComponent<Image>().color = new Color(1f, 0.32f, 0.32f, 1f);
            Right_Anim.GetComponent<Image>().color = new Color(1f, 0.32f, 0.32f, 1f);
            R_Anim.GetComponent<Image>().color = new Color(1f, 0.32f, 0.32f, 1f);

            WorldsBgChange.Instance.SwitchWorldsBgColor(3);

            for (int i = 6; i <= 11; i++)
            {
                if (i == 9)
                {

                    Demo.transform.GetChild(9).gameObject.SetActive(true);

                    for (int j = 0; j < _UiButtons.Length; j++)
                    {

                        _UiButtons[j].GetComponent<Image>().sprite = _UIButtons_Red[j];

                    }

                    _PreArrow.SetActive(true);
                    Demo.transform.GetChild(11).gameObject.SetActive(false);
                    PlayerPrefs.SetInt("TextureNo", PlayerPrefs.GetInt("TextureNo"));

                    return;
                }
                else
                {
                    Demo.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }

        if (PlayerPrefs.GetInt("TextureNo") == 4 && gamePlayStarted == false && GameStarted == false && PlayerPrefs.GetInt("Particle_4") == 1)
        {
            playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(0.0f, 0.6f, 0.99f, 1f);

            Left_Anim.GetComponent<Image>().color = new Color(0f, 0.6f, 0.99f, 1f);
            Right_Anim.GetComponent<Image>().color = new Color(0f, 0.6f, 0.99f, 1f);
            R_Anim.GetComponent<Image>().color = new Color(0f, 0.6f, 0.99f, 1f);

            WorldsBgChange.Instance.SwitchWorldsBgColor(4);

            for (int i = 6; i <= 11; i++)
            {
                if (i == 10)
                {

                    Demo.transform.GetChild(10).gameObject.SetActive(true);

                    for (int j = 0; j < _UiButtons.Length; j++)
                    {

                        _UiButtons[j].GetComponent<Image>().sprite = _UIButtons_Blue[j];

                    }

                    _PreArrow.SetActive(true);

                    Demo.transform.GetChild(11).gameObject.SetActive(false);
                    PlayerPrefs.SetInt("TextureNo", PlayerPrefs.GetInt("TextureNo"));
                    return;
                }
                else
                {
                    Demo.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }

        // The else below belongs only to this world 5 test, so HomeBut_Start runs whenever this
        // test fails: after the world 0 block, after a world 1 to 4 block that did not apply, and
        // during a run.
        if (PlayerPrefs.GetInt("TextureNo") == 5 && gamePlayStarted == false && GameStarted == false && PlayerPrefs.GetInt("Particle_5") == 1)
        {
            playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(1f, 0.5f, 1f, 1f);

            Left_Anim.GetComponent<Image>().color = new Color(0.05f, 0.37f, 0.58f, 1f);
            Right_Anim.GetComponent<Image>().color = new Color(0.05f, 0.37f, 0.58f, 1f);
            R_Anim.GetComponent<Image>().color = new Color(0.05f, 0.37f, 0.58f, 1f);

            WorldsBgChange.Instance.SwitchWorldsBgColor(5);

            for (int i = 6; i <= 11; i++)
            {
                if (i == 11)
                {

                    Demo.transform.GetChild(11).gameObject.SetActive(true);

                    for (int j = 0; j < _UiButtons.Length; j++)
                    {

                        _UiButtons[j].GetComponent<Image>().sprite = _UIButton_Purple[j];

                    }
                    _PreArrow.SetActive(true);
                    _NextArrow.SetActive(false);
                    PlayerPrefs.SetInt("TextureNo", PlayerPrefs.GetInt("TextureNo"));
                    return;

                }
                else
                {
                    Demo.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
        else
        {
            HomeBut_Start();
        }

    }

    void TitleActivate()
    {
        Right_Anim.SetActive(true);
    }

    void R_Title()
    {
        R_Anim.SetActive(true);

        playObject.GetComponent<Button>().enabled = true;
    }

    void LeftTitleActivate()
    {
        Left_Anim.SetActive(true);
    }



    /// <summary>
    /// Applies the stored world's look to the live player at the start of a run, with State 0 for a
    /// menu entry, 1 for a restart and 2 for a continued run. Each block also requires GameStarted
    /// and clears it when it matches, so at most one block runs per call. Start clears GameStarted
    /// just before RandomBg(0), so State 0 only resets GameTime and the background image.
    /// </summary>
    void RandomBg(int State)
    {
        //Start of the Game
        if (State == 0)
        {

            GamePlay.gamePlay.GameTime = 0;

            BGImage = BGImages[0];

            if (PlayerPrefs.GetInt("TextureNo") == 0 && GameStarted)
            {
               
                // Child 6 of the player is the world 0 look and child 11 the world 5 look; world N
                // uses child N plus 6.
                Player.player.playerObj.transform.GetChild(6).gameObject.SetActive(true);
                Player.player.playerObj.transform.GetChild(11).gameObject.SetActive(false);

                WorldsBgChange.Instance.SwitchWorldsBgColor(0);


                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _uiButtons_Cyan[i];

                }

                GameStarted = false;
            }
            if (PlayerPrefs.GetInt("Particle_1") == 1 && GameStarted == true && PlayerPrefs.GetInt("TextureNo") == 1)
            {
                Player.player.playerObj.transform.GetChild(7).gameObject.SetActive(true);

                WorldsBgChange.Instance.SwitchWorldsBgColor(1);
                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _uiButtons_Green[i];

                }

                GameStarted = false;
            }
            if (PlayerPrefs.GetInt("Particle_2") == 1 && GameStarted == true && PlayerPrefs.GetInt("TextureNo") == 2)
            {
                Player.player.playerObj.transform.GetChild(8).gameObject.SetActive(true);
                WorldsBgChange.Instance.SwitchWorldsBgColor(2);

                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _UIButton_Yellow[i];

                }

                GameStarted = false;
            }

            if (PlayerPrefs.GetInt("Particle_3") == 1 && GameStarted == true && PlayerPrefs.GetInt("TextureNo") == 3)
            {
                Player.player.playerObj.transform.GetChild(9).gameObject.SetActive(true);
                WorldsBgChange.Instance.SwitchWorldsBgColor(3);
                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _UIButtons_Red[i];

                }


                GameStarted = false;
            }

            if (PlayerPrefs.GetInt("Particle_4") == 1 && GameStarted == true && PlayerPrefs.GetInt("TextureNo") == 4)
            {
                Player.player.playerObj.transform.GetChild(10).gameObject.SetActive(true);
                WorldsBgChange.Instance.SwitchWorldsBgColor(4);
                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _UIButtons_Blue[i];

                }


                GameStarted = false;
            }
            if (PlayerPrefs.GetInt("Particle_5") == 1 && GameStarted == true && PlayerPrefs.GetInt("TextureNo") == 5)
            {
                Player.player.playerObj.transform.GetChild(11).gameObject.SetActive(true);
                WorldsBgChange.Instance.SwitchWorldsBgColor(5);
                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _UIButton_Purple[i];

                }

                GameStarted = false;
            }

        }

        //When Playing the Game
        else if (State == 1)
        {
            // A restart resets the game clock and turns on the stored world's child, mostly
            // turning child 6, the world 0 look, off beside it.
            GamePlay.gamePlay.GameTime = 0;

            BGImage = BGImages[0];

            if (PlayerPrefs.GetInt("TextureNo") == 0 && GameStarted)
            {
                Player.player.playerObj.transform.GetChild(6).gameObject.SetActive(true);

                Player.player.playerObj.transform.GetChild(10).gameObject.SetActive(false);

                WorldsBgChange.Instance.SwitchWorldsBgColor(0);

                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _uiButtons_Cyan[i];

                }

                GameStarted = false;
            }
            if (PlayerPrefs.GetInt("Particle_1") == 1 && GameStarted == true && PlayerPrefs.GetInt("TextureNo") == 1)
            {
                Player.player.playerObj.transform.GetChild(7).gameObject.SetActive(true);
                Player.player.playerObj.transform.GetChild(6).gameObject.SetActive(false);
                  WorldsBgChange.Instance.SwitchWorldsBgColor(1);

                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _uiButtons_Green[i];

                }

                GameStarted = false;
            }
            if (PlayerPrefs.GetInt("Particle_2") == 1 && GameStarted == true && PlayerPrefs.GetInt("TextureNo") == 2)
            {
                Player.player.playerObj.transform.GetChild(8).gameObject.SetActive(true);
                Player.player.playerObj.transform.GetChild(6).gameObject.SetActive(false);
                WorldsBgChange.Instance.SwitchWorldsBgColor(2);

                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _UIButton_Yellow[i];

                }

                GameStarted = false;
            }

            if (PlayerPrefs.GetInt("Particle_3") == 1 && GameStarted == true && PlayerPrefs.GetInt("TextureNo") == 3)
            {
                Player.player.playerObj.transform.GetChild(9).gameObject.SetActive(true);
                Player.player.playerObj.transform.GetChild(6).gameObject.SetActive(false);
                WorldsBgChange.Instance.SwitchWorldsBgColor(3);
                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _UIButtons_Red[i];

                }


                GameStarted = false;
            }

            if (PlayerPrefs.GetInt("Particle_4") == 1 && GameStarted == true && PlayerPrefs.GetInt("TextureNo") == 4)
            {
                Player.player.playerObj.transform.GetChild(10).gameObject.SetActive(true);
                Player.player.playerObj.transform.GetChild(6).gameObject.SetActive(false);
                WorldsBgChange.Instance.SwitchWorldsBgColor(4);
                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _UIButtons_Blue[i];

                }

                GameStarted = false;
            }
            if (PlayerPrefs.GetInt("Particle_5") == 1 && GameStarted == true && PlayerPrefs.GetInt("TextureNo") == 5)
            {
                Player.player.playerObj.transform.GetChild(11).gameObject.SetActive(true);
                Player.player.playerObj.transform.GetChild(6).gameObject.SetActive(false);
                WorldsBgChange.Instance.SwitchWorldsBgColor(5);
                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _UIButton_Purple[i];

                }

                GameStarted = false;
            }
        }

        else if (State == 2)
        {
            GamePlay.gamePlay.GameTime = 0;

            BGImage = BGImages[0];
            print("TextureNo:" + PlayerPrefs.GetInt("TextureNo"));
            // A continued run also requires the particleN_Active flag that SelectedPlayer set
            // during the run being continued; as noted at those fields, the flag number is one
            // above TextureNo.
            if (GameStarted && PlayerPrefs.GetInt("TextureNo") == 0 && particle1_Active)
            {
                Player.player.playerObj.transform.GetChild(6).gameObject.SetActive(true);
                Player.player.playerObj.transform.GetChild(10).gameObject.SetActive(false);

                WorldsBgChange.Instance.SwitchWorldsBgColor(0);
                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _uiButtons_Cyan[i];

                }

                GameStarted = false;
            }
            if (PlayerPrefs.GetInt("Particle_1") == 1 && GameStarted == true && PlayerPrefs.GetInt("TextureNo") == 1 && particle2_Active)
            {
                Player.player.playerObj.transform.GetChild(7).gameObject.SetActive(true);
                Player.player.playerObj.transform.GetChild(6).gameObject.SetActive(false);
                WorldsBgChange.Instance.SwitchWorldsBgColor(1);

                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _uiButtons_Green[i];

                }

                GameStarted = false;
            }
            if (PlayerPrefs.GetInt("Particle_2") == 1 && GameStarted == true && PlayerPrefs.GetInt("TextureNo") == 2 && particle3_Active)
            {
                Player.player.playerObj.transform.GetChild(8).gameObject.SetActive(true);
                Player.player.playerObj.transform.GetChild(6).gameObject.SetActive(false);
                WorldsBgChange.Instance.SwitchWorldsBgColor(2);

                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _UIButton_Yellow[i];

                }

                GameStarted = false;
            }

            if (PlayerPrefs.GetInt("Particle_3") == 1 && GameStarted == true && PlayerPrefs.GetInt("TextureNo") == 3 && particle4_Active)
            {
                Player.player.playerObj.transform.GetChild(9).gameObject.SetActive(true);
                Player.player.playerObj.transform.GetChild(6).gameObject.SetActive(false);
                WorldsBgChange.Instance.SwitchWorldsBgColor(3);

                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _UIButtons_Red[i];

                }

                GameStarted = false;
            }

            if (PlayerPrefs.GetInt("Particle_4") == 1 && GameStarted == true && PlayerPrefs.GetInt("TextureNo") == 4 && particle5_Active)
            {
                Player.player.playerObj.transform.GetChild(10).gameObject.SetActive(true);
                Player.player.playerObj.transform.GetChild(6).gameObject.SetActive(false);
                WorldsBgChange.Instance.SwitchWorldsBgColor(4);

                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _UIButtons_Blue[i];

                }

                GameStarted = false;
            }

            if (PlayerPrefs.GetInt("Particle_5") == 1 && GameStarted == true && PlayerPrefs.GetInt("TextureNo") == 5 && particle6_Active)
            {
                Player.player.playerObj.transform.GetChild(11).gameObject.SetActive(true);
                Player.player.playerObj.transform.GetChild(6).gameObject.SetActive(false);
                WorldsBgChange.Instance.SwitchWorldsBgColor(5);
                for (int i = 0; i < _UiButtons.Length; i++)
                {

                    _UiButtons[i].GetComponent<Image>().sprite = _UIButton_Purple[i];

                }

                GameStarted = false;
            }
           
        }
        
        
    }

    void Update()
    {
        // Holding the A key pauses on every frame it is down, through the same checks as the pause
        // button.
        if (Input.GetKey(KeyCode.A))
        {

            Paused();

        }
        // Refreshed every frame from the stored balance, so purchases and video rewards that only
        // write the key still show up.
        _TotalDiamonds_txt.text = PlayerPrefs.GetInt("CoinCount").ToString();


        // Shows the banner the first time userscore beats the stored best in this scene, except
        // during a continued run. HighTextDisable clears the text after 1.5 seconds and sets
        // firsttime to 1, so the banner does not return until Start, HomeButton or RestartButton
        // writes firsttime back to 0.
        if (PlayerPrefs.GetInt("userscore") > PlayerPrefs.GetInt("HighScore") && PlayerPrefs.GetInt("firsttime") == 0 && !_saveMeBut_Click)
        {
            HighScore_Text.text = "HIGH SCORE";
            PlayerPrefs.SetInt("HighScore", PlayerPrefs.GetInt("userscore"));

            Invoke("HighTextDisable", 1.5f);
            
        }

        // On Escape the checks below run one after another, each reading screen state that an
        // earlier check may just have changed. The menu opens the exit dialog, the shop, info and
        // tutorial screens go back to the menu, the pause screen resumes the run, and the HUD
        // pauses it.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            PlayAudio();
            if (MenuCanvas.activeSelf == true && !(BuyScreen.activeSelf) && !(InfoScreen.activeSelf) && !(TutorialScreen.activeSelf))
            {
                ExitButton();
                exitAppear = true;
                _Bg.SetActive(false);
               
            }

            // The shop goes back to the menu only when it was opened from the menu; a shop opened
            // over game over is left open.
            if (BuyScreen.activeSelf == true && !(GameOverCanvas.activeInHierarchy))
            {
                ShowCanvas(false, false, false, true, false, false, false);
                _Bg.SetActive(false);
                
            }
            if (InfoScreen.activeSelf == true)
            {
                ShowCanvas(false, false, false, true, false, false, false);
                _Bg.SetActive(false);
            }
            if (TutorialScreen.activeSelf == true)
            {
                ShowCanvas(false, false, false, true, false, false, false);
                _Bg.SetActive(false);
               
            }
            // Resuming with Escape does the same work as ResumeButton and also sets swipeplayer to
            // 1. That key stays 1 until PlayerscriptEnable turns the Player script back on and
            // sets it to 0 after 0.1 seconds.
            if (PauseCanvas.activeSelf == true)
            {
                PlayAudio();
                Pause = false;
                
                if (PlayerPrefs.GetInt("Audio") == 0)
                {
                    Player.player.audioSource.Play();
                }
                GoPanel_Active = true;
                _goPanel.SetActive(true);
                ShowCanvas(true, false, false, false, false, false, false);
                _pauseBtn.GetComponent<Button>().enabled = false;

                PlayerPrefs.SetInt("swipeplayer", 1);

                PlayerPrefs.SetInt("GameOver", 0);
                PlayerPrefs.SetInt("tutend", 0);
                _GameOver_Panel_Activate = false;
                Invoke("PlayerscriptEnable", 0.1f);
                
                PauseAppear = false;
            }
            if (PauseCanvas.activeSelf == true && PauseAppear == true)
            {
                PlayAudio();
                Pause = false;

                if (PlayerPrefs.GetInt("Audio") == 0)
                {
                    Player.player.audioSource.Play();
                }
                GoPanel_Active = true;
                _goPanel.SetActive(true);
                ShowCanvas(true, false, false, false, false, false, false);
                _pauseBtn.GetComponent<Button>().enabled = false;

                PlayerPrefs.SetInt("GameOver" , 0);
                PlayerPrefs.SetInt("tutend", 0);
                PlayerPrefs.SetInt("swipeplayer", 1);
                _GameOver_Panel_Activate = false;
                Invoke("PlayerscriptEnable", 0.1f);

                PauseAppear = false;
            }
            // The HUD pauses the run only while no resume is in progress and the tutorial has been
            // done. GoPanel_Active stays true for 0.1 seconds after a resume, which stops one
            // Escape press from resuming and pausing again.
            if (HudCanvas.activeSelf == true && GoPanel_Active == false)
            {
                if (PlayerPrefs.GetInt("Tutorial") >= 1)
                {
                    Paused();
                    PauseAppear = true;

                    PlayerPrefs.SetInt("swipeplayer", 1);

                }
              
            }

        }
        ScoreText.text = "" + Score;//Actribute for Text,changing value according to score
        // The price and balance labels are read from the keys every frame, so they follow writes
        // made by SaveMeButton, DiamondCount and the rewarded video.
        CoinCostText.text = "" + PlayerPrefs.GetInt("CoinCost");
        CoinCountText.text = "" + PlayerPrefs.GetInt("CoinCount");
        GameOvrCoinCnt.text = ": " + PlayerPrefs.GetInt("CoinCount");
        hudCoinCountText.text = CoinCountText.text;
        // Keeps the HighScore key at least as high as the live score while a run is going.
        if (PlayerPrefs.GetInt("HighScore") < Score)
        {
            PlayerPrefs.SetInt("HighScore", Score);
        }

    }



    void BannerAd()
    {
    }


    /// <summary>
    /// Unity calls this both when the app loses focus and when it comes back, and both calls pause
    /// the game if a run is on screen: no game over, no _goPanel showing, and the tutorial done.
    /// Returning to the app therefore shows the pause screen. The flag is then passed on to the
    /// Supersonic agent.
    /// </summary>
    void OnApplicationPause(bool paus)
    {
        if(!GameOverCanvas.activeSelf)
        {
            if(!_goPanel.activeInHierarchy)
            {
                if (PlayerPrefs.GetInt("Tutorial") >= 1)
                {
                    Paused();
                }
            }
        }

        if (paus)//if pause is true
            Supersonic.Agent.onPause();
        else//if false
            Supersonic.Agent.onResume();
    }

    /// <summary>
    /// Inserts the finished run into the stored top three and moves lower entries down. For
    /// example, with the table at 900, 600 and 300 and a score of 700, the second branch moves 600
    /// to third and stores 700 as second. A score equal to the current first place takes first
    /// place, and a score below all three changes nothing.
    /// </summary>
    void HighScore()
    {
        //Save and Check for Highscore

        int highScore1 = PlayerPrefs.GetInt("HighScore1");
        int highScore2 = PlayerPrefs.GetInt("HighScore2");
        int highScore3 = PlayerPrefs.GetInt("HighScore3");

        int tempHighScore1 = 0;
        int tempHighScore2 = 0;

        //Set Highscore to previous and check for other highscores

        if (Score >= highScore1 && Score > highScore2 && Score > highScore3)
        {
            tempHighScore1 = highScore1;
            tempHighScore2 = highScore2;
            PlayerPrefs.SetInt("HighScore2", tempHighScore1);
            PlayerPrefs.SetInt("HighScore3", tempHighScore2);
            PlayerPrefs.SetInt("HighScore1", Score);
        }
        else if (Score < highScore1 && Score >= highScore2 && Score > highScore3)
        {
            tempHighScore2 = highScore2;
            PlayerPrefs.SetInt("HighScore3", tempHighScore2);
            PlayerPrefs.SetInt("HighScore2", Score);
        }
        else if (Score < highScore1 && Score < highScore2 && Score >= highScore3)
        {
            PlayerPrefs.SetInt("HighScore3", Score);
        }
    }

    void HighScoreTextFunc()
    {
        // Keys that were never written read as 0, so an empty table shows "1. 0", "2. 0" and "3.
        // 0".
        HighScore1Text.text = "1. " + PlayerPrefs.GetInt("HighScore1");
        HighScore2Text.text = "2. " + PlayerPrefs.GetInt("HighScore2");
        HighScore3Text.text = "3. " + PlayerPrefs.GetInt("HighScore3");
    }

    public void Eula()
    {
        Application.OpenURL("http://games-studio.example/eula/");
        Debug.Log("EULA");
    }


    public void Privacypolicy()
    {
        Application.OpenURL("http://games-studio.example/privacy-policy/");
        Debug.Log("privacy");
    }

    public void support()
    {
        Application.OpenURL("http://games-studio.example/support/");
        Debug.Log("sup");
    }
    public void Close(GameObject Canvas)
    {
        // Closing is refused while the GameOver field is set or the pause screen is showing.
        // Otherwise the given canvas is hidden and time runs again.
        if (GameOver || PauseCanvas.activeInHierarchy)
        {
            return;
        }
        else
        {
            Canvas.SetActive(false);
            Time.timeScale = 1;
        }
    }
    public void InGameTutorialCloseButton()
    {
       
        // Uses the one-argument ShowCanvas, which keeps the HUD on, hides the in-game tutorial and
        // sets the time scale back to 1.
        PlayAudio();
        ShowCanvas(false);
        Time.timeScale = 1;
       
    }

    public void TutorialButton()
    {
        PlayAudio();
        _Bg.SetActive(true);
        // The tutorial is shown on top of the menu with the shared dim background _Bg behind it.
        ShowCanvas(false, true, false, true, false, false, false);
    }
    public void TutorialClostButton()
    {
        PlayAudio();
        _Bg.SetActive(false);
        ShowCanvas(false, false, false, true, false, false, false);

    }
    //Show Canvas
    public void ShowCanvas(bool Hud, bool tutorial, bool pause, bool menu, bool info, bool gameover,bool Shop)
    {
        // Every call sets all seven screens at once, each flag switching one screen, so screens
        // not asked for are always hidden. For example, ShowCanvas(false, false, false, true,
        // false, false, true) leaves only the menu and the shop. ExitScreen, _Bg and the in-game
        // tutorial are not handled here.
        HudCanvas.SetActive(Hud);
        TutorialScreen.SetActive(tutorial);
        PauseCanvas.SetActive(pause);
        MenuCanvas.SetActive(menu);
        InfoScreen.SetActive(info);
        GameOverCanvas.SetActive(gameover);
        BuyScreen.SetActive(Shop);
    }

    public void NextUserLBDetails(bool activate)
    {
        userInfo_Canvas.SetActive(activate);
    }
    void ShowCanvas(bool ingameTutor)
    {
        // Keeps the HUD on while switching the in-game tutorial, and hides the other screens
        // except the shop, which is left as it is.
        HudCanvas.SetActive(true);
        InGameTutorialScreen.SetActive(ingameTutor);
        PauseCanvas.SetActive(false);
        MenuCanvas.SetActive(false);
        InfoScreen.SetActive(false);
        GameOverCanvas.SetActive(false);

    }

    void Paused()
    {
        // The GameOver key is written before any of the early returns below, so it is 1 even when
        // no pause follows.
        playerObj = GameObject.FindGameObjectWithTag("Player");
        PlayerPrefs.SetInt("GameOver", 1);
        if(playerObj)
        {
            player = playerObj.GetComponent<Player>();
            // Pausing is skipped while the player is in the middle of a left or right swipe.
            if(player.SwipingLeftBool||player.SwipingRightBool)
            {
                return;
            }
        }



        // The menu, game over and save-me screens each block pausing, so pause only opens over a
        // running run.
        if (MenuCanvas.activeSelf == true)
            return;
        if (GameOverCanvas.activeSelf == true)
            return;
        if (SaveMeCanvas.activeSelf == true)
            return;
        if (Player.player.audioSource)
        {
            Player.player.audioSource.Pause();
        }


        // The pause score comes from the userscore key rather than the Score field.
        PauseScoreText.text = "Score           : " + PlayerPrefs.GetInt("userscore");


        // Shows the same larger-of-two high score as the menu label in Start.
        if (PlayerPrefs.GetInt("CurrentLBScore") > PlayerPrefs.GetInt("HighScore"))
        {
            PauseHighScoreText.text = "High Score : " + PlayerPrefs.GetInt("CurrentLBScore").ToString();
        }
        else if (PlayerPrefs.GetInt("HighScore") > PlayerPrefs.GetInt("CurrentLBScore"))
        {
            PauseHighScoreText.text = "High Score : " + PlayerPrefs.GetInt("HighScore").ToString();
        }
        else if (PlayerPrefs.GetInt("HighScore") == PlayerPrefs.GetInt("CurrentLBScore"))
        {
            PauseHighScoreText.text = "High Score : " + PlayerPrefs.GetInt("HighScore").ToString();
        }

        ShowCanvas(false, false, true, false, false, false, false);
        // Freezes the game. ResumeButton and the Escape resume restart input through
        // PlayerscriptEnable.
        Time.timeScale = 0;
    }

    void PlayAudio()
    {
        // Only an Audio value of 0 plays the click at volume 1.5; 1 and any other value stay
        // silent.
        if (PlayerPrefs.GetInt("Audio") == 1)//if Audio is off
        {
            return;
        }
        else if (PlayerPrefs.GetInt("Audio") == 0)
        {
            SoundSource.PlayOneShot(ButtonClick, 1.5f);//play Button Click Audio
        }
    }

    public void PlayButton()//on Play button click
    {
        // GameStart runs first. The colour cycle for the stored world starts next, and gameOver
        // halts it through StopAllCoroutines on WorldsBgChange.
        GamePlay.gamePlay.GameStart();
        WorldsBgChange.Instance.PingPongColor(PlayerPrefs.GetInt("TextureNo"));
        // Before the tutorial is done, every canvas is hidden for the run; afterwards the HUD is
        // shown.
        if (PlayerPrefs.GetInt("Tutorial") < 1)
        {
            ShowCanvas(false, false, false, false, false, false, false);//Shows Canvas
        }
        else
        {
            ShowCanvas(true, false, false, false, false, false, false);
            
        }
        PlayAudio();
        GameStarted = true;
        gamePlayStarted = true;

        PlayerPrefs.SetInt("TextureNo", PlayerPrefs.GetInt("TextureNo"));
        textureNo = PlayerPrefs.GetInt("TextureNo");

        
        Block_texture();

        // gamePlayStarted was set to true just above, so this test holds whenever TextureNo is
        // between 0 and 5. SelectedPlayer then puts the stored world's look on the player, and the
        // flag is cleared so that the next scene entry is not treated as a run in progress.
        if ((PlayerPrefs.GetInt("TextureNo") == 0 && gamePlayStarted)||
                (PlayerPrefs.GetInt("TextureNo") == 1 && gamePlayStarted) ||
                (PlayerPrefs.GetInt("TextureNo") == 2 && gamePlayStarted)||
                (PlayerPrefs.GetInt("TextureNo") == 3 && gamePlayStarted) ||
                (PlayerPrefs.GetInt("TextureNo") == 4 && gamePlayStarted)||
                (PlayerPrefs.GetInt("TextureNo") == 5 && gamePlayStarted))
        {
            SelectedPlayer();

            gamePlayStarted = false;
        }

        // Child 4 of the player carries a particle system whose start colour is taken from
        // PlayerRendColor at index RandomTex.
        Player.player.transform.GetChild(4).gameObject.GetComponent<ParticleSystem>().startColor = PlayerRendColor[RandomTex];

        exitAppear = false;

        // Asks the leaderboard helper to load scores for the run; its results feed the
        // next-leaderboard-player panel and the rank shown at game over.
        DynamicScoreGetter.Instance.loadLeaderBoards();

        Time.timeScale = 1;         //Set time back To 1
    }

    /// <summary>
    /// This writes TextureNo back with the value already read into textureNo. World 5 has no case and is
    /// left as it is.
    /// </summary>
    void Block_texture()
    {
        switch (textureNo)
        {
            case 0:
                PlayerPrefs.SetInt("TextureNo", textureNo);
                break;
            case 1:
                PlayerPrefs.SetInt("TextureNo", textureNo);
                break;
            case 2:
                PlayerPrefs.SetInt("TextureNo", textureNo);
                break;
            case 3:
                PlayerPrefs.SetInt("TextureNo", textureNo);
                break;
            case 4:
                PlayerPrefs.SetInt("TextureNo", textureNo);
                break;
        }
    }

    public void InfoButton()//on info button click
    {
        PlayAudio();
        // The info screen is shown over the current screens with the dim background, and no other
        // canvas is changed.
        InfoScreen.SetActive(true);//Make Info Screen Visible
        _Bg.SetActive(true);
    }
    public void InfoBackButton()//on Back button click
    {
        PlayAudio();
        InfoScreen.SetActive(false);//Make Info Screen InVisible
        _Bg.SetActive(false);
    }

    public void AudioButton()//on Audio Button click
    {
        // The click plays before the key flips, so it is heard when sound is turned off and not
        // when sound is turned on.
        PlayAudio();

        if (PlayerPrefs.GetInt("Audio") == 0)//If Sound is on,
        {
            PlayerPrefs.SetInt("Audio", 1);//Sound to off
            PlayerPrefs.SetInt("GameOver", 0);
             SoundSource.Stop();

            // The background music object is looked up by name on every toggle and stopped or
            // played to match the new setting.
            BGAudioSound = GameObject.Find("BGAudio").GetComponent<AudioSource>();
            AudioOff.SetActive(true);//Audio Button off


            PauseAudioOff.SetActive(true);
            PauseAudioOn.SetActive(false);

            AudioOn.SetActive(false);

            BGAudioSound.Stop();

        }
        else if (PlayerPrefs.GetInt("Audio") == 1)//if it is off
        {
            // Turning sound on starts this object's own source again and switches both the menu
            // and pause toggles to their on images.
            PlayerPrefs.SetInt("Audio", 0);//Sound To On
            PlayerPrefs.SetInt("GameOver", 0);
            SoundSource.Play();
            BGAudioSound = GameObject.Find("BGAudio").GetComponent<AudioSource>();
            AudioOff.SetActive(false);
            AudioOn.SetActive(true);//if Sound is on Audio button On


            PauseAudioOff.SetActive(false);
            PauseAudioOn.SetActive(true);

            BGAudioSound.Play();
        }
    }

    public void LeaderBoard()//on LeaderBoard button Click
    {
        PlayAudio();

        // Signs in again only when the flag is set and the internet is reachable, on a local
        // network or on carrier data.
        if (PlayService_LeftRight.serviceConnected_LeaderboardBtn && (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork))
        {
            Debug.Log("abc");
            GooglePlayConnection.Instance.Connect();
            PlayService_LeftRight.serviceConnected_LeaderboardBtn = false;
        }
        // The leaderboard is requested whether or not a new sign-in was started just above.
        PlayService_LeftRight.Instance.showLeaderBoard();//Show LeaderBoard
    }

    public void ExitButton()//On Exit Button click
    {
        PlayAudio();
        // The exit dialog appears over the menu, other panels are closed and time is frozen;
        // ExitNoButton sets the time scale back to 1.
        ExitScreen.SetActive(true);
        TutorialScreen.SetActive(false);
        InfoScreen.SetActive(false);
        ShowCanvas(false, false, false, true, false, false, false);//Display Menu Screen
        _Bg.SetActive(false);

        Time.timeScale = 0;

    }
    public void ExitYesButton()//On Exit Yes Button click
    {
        PlayAudio();
        Application.Quit();
    }

    public void ExitNoButton()//On Exit No Button click
    {
        PlayAudio();

        ExitScreen.SetActive(false);
        Time.timeScale = 1;
        exitAppear = true;
    }

    public void PauseButton()//on Pause Button click
    {
        PlayAudio();



        // The steps run in this order: Pause is flagged, the game over panel is marked active,
        // Paused shows the pause screen, and then the Player script is turned off.
        Pause = true;//Make Pause true

        _GameOver_Panel_Activate = true;
        Paused();//Call Paused Method

        // This line runs after Paused whatever it decided, so player input is switched off even
        // when Paused returned early; ResumeButton and the Escape resume turn it back on through
        // PlayerscriptEnable.
        Player.player.playerObj.GetComponent<Player>().enabled = false;
        GoPanel_Active1 = true;
    }


    public void HomeButton()//On Home Button click
    {
        PlayAudio();

        // Going home clears the per-run flags and keys, and the static ones matter most because
        // they would otherwise carry over into the reloaded scene. The Restart key is not written,
        // so Start takes the menu branch unless that key was left non-zero.
        Pause = false;//Make Pause False

        gamePlayStarted = false;
        _GameOver_Panel_Activate = false;

        PlayerPrefs.SetInt("userscore", 0);

        PlayerPrefs.SetInt("GameOver", 0);

        PlayerPrefs.SetInt("firsttime", 0);

        _saveMeBut_Click = false;

        GoPanel_Active1 = false;

        SceneManager.LoadScene(1);//Load Level 1
    }



    public void ResumeButton()//On Resume button click
    {
        PlayAudio();
        Pause = false;//Make Pause False
        // With sound on, player audio paused by Paused starts again.
        if (PlayerPrefs.GetInt("Audio") == 0)
        {
            Player.player.audioSource.Play();
        }
        GoPanel_Active1 = false;
        // GoPanel_Active blocks Escape from pausing again until PlayerscriptEnable runs 0.1
        // seconds later and turns the Player script back on.
        GoPanel_Active = true;
        _goPanel.SetActive(true);

        ShowCanvas(true, false, false, false, false, false, false);//Show Hud Canvas
        _pauseBtn.GetComponent<Button>().enabled = false;
        PlayerPrefs.SetInt("GameOver", 0);
        PlayerPrefs.SetInt("tutend", 0);
        _GameOver_Panel_Activate = false;

        Invoke("PlayerscriptEnable",0.1f);
    }

    void PlayerscriptEnable()
    {
        // Ends the resume window that ResumeButton, the Escape resume and the continued-run path
        // open: input returns, Escape may pause again, and swipeplayer goes back to 0.
        Player.player.playerObj.GetComponent<Player>().enabled = true;

        GoPanel_Active = false;
        PlayerPrefs.SetInt("swipeplayer", 0);
    }

    public void RestartButton()//on Restart Button Clicked
    {
        PlayAudio();


        gamePlayStarted = true;

        _goPanel.SetActive(false);
        Pause = false;//Make pause False
        PlayerPrefs.SetInt("RestartAd", 1);
        // Restart 1 makes the next Start skip the menu and begin a fresh run with the score at 0
        // and the continue price back at base.
        PlayerPrefs.SetInt("Restart", 1);//Make Restart True
        PlayerPrefs.SetInt("userscore", 0);
        PlayerPrefs.SetInt("firsttime", 0);
        PlayerPrefs.SetInt("Score", 0);
        PlayerPrefs.SetInt("GameOver",0);
        _GameOver_Panel_Activate = false;
        _saveMeBut_Click = false;

        PlayerPrefs.SetInt("tutend", 0);
        GoPanel_Active = true;
        GoPanel_Active1 = false;

        SceneManager.LoadScene(1);
        // SceneManager.LoadScene takes effect at the end of the frame, so this analytics call
        // still runs.
        FlurryAnalytics.Instance.LogEvent("RestartButton");
    }

    public void BuyButton()
    {
        PlayAudio();



        // Prices are shown from strings stored under these keys; the 5kdiamonds key fills the
        // _10kDiamonds label. The retrieveprice key is then set back to 0.
        _2kDiamonds.text = PlayerPrefs.GetString("2kdiamonds");
        _10kDiamonds.text = PlayerPrefs.GetString("5kdiamonds");
        _unlockAll.text = PlayerPrefs.GetString("Unlockall");
        _Bg.SetActive(true);

          PlayerPrefs.SetInt("retrieveprice", 0);

        // The close button stays disabled while the shop is open, and CloseBuyScreen enables it
        // again.
        _CloseBut.GetComponent<Button>().enabled = false;
        _Insuff_Bg.enabled = true;
        _InsuffActive2 = true;
        // When the shop is opened from the not-enough-diamonds panel, it appears over the game
        // over screen with its first child moved to y = 108. Otherwise it appears over the menu.
        if (NoCoinObj.activeInHierarchy)
        {
            ShowCanvas(false, false, false, false, false, true, true);
            BuyScreen.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 108f);
        }
        else
        {
            ShowCanvas(false, false, false, true, false, false, true);//Menu , Shop
        }
    }


    public void CloseBuyScreen()
    {
        PlayAudio();
        _Bg.SetActive(false);
        _CloseBut.GetComponent<Button>().enabled = true;
        _Insuff_Bg.enabled = false;
        // The static hud reference is the current instance here, so this refreshes the HUD diamond
        // label after any purchase.
        hud.hudCoinCountText.text = "" + PlayerPrefs.GetInt("CoinCount");
        if (NoCoinObj.activeInHierarchy)
        {
            ShowCanvas(false, false, false, false, false, true, false);
            HudCanvas.SetActive(true);
        }
        else
        {
            ShowCanvas(false, false, false, true, false, false, false);
        }
    }


    public void SaveMeButton()
    {
        PlayAudio();

        PlayerPrefs.SetInt("tutend", 0);
        PlayerPrefs.SetInt("GameOver", 0);
        // The continue is bought only if the stored balance covers the stored price. For example,
        // with 10 diamonds and a price of 4, the balance becomes 6, Restart is set to 2 and the
        // score is saved; after the reload, Start restores the score and doubles the price to 8.
        // With too few diamonds nothing changes apart from the analytics event below.
        if (PlayerPrefs.GetInt("CoinCount") >= PlayerPrefs.GetInt("CoinCost"))//If CoinCount >= CoinCost then
        {
            gamePlayStarted = true;
            NewCoinCount = PlayerPrefs.GetInt("CoinCount") - PlayerPrefs.GetInt("CoinCost");//Set NewCoinCount to CoinCount-CoinCost
            CoinCountText.text = "" + NewCoinCount;//NewCoinCount=Text
            PlayerPrefs.SetInt("CoinCount", NewCoinCount);//Set NewCoinCount Prefs To CoinCount
            PlayerPrefs.SetInt("Restart", 2);
            PlayerPrefs.SetInt("Score", Score);
            Time.timeScale = 1;
            _saveMeBut_Click = true;
            GoPanel_Active = true;
            GoPanel_Active1 = true;
            SceneManager.LoadScene(1);//Load level 1
        }

        // This runs after a purchase too, and reads the price before Start doubles it, so the
        // event names the amount just paid. Prices outside 1, 2, 4, 8, 16 and 32 log nothing.
        switch (PlayerPrefs.GetInt("CoinCost"))
        {
            case 1:
                FlurryAnalytics.Instance.LogEvent("SaveMe 1 Diamond");
                break;
            case 2:
                FlurryAnalytics.Instance.LogEvent("SaveMe 2 Diamonds");
                break;
            case 4:
                FlurryAnalytics.Instance.LogEvent("SaveMe 4 Diamonds");
                break;
            case 8:
                FlurryAnalytics.Instance.LogEvent("SaveMe 8 Diamonds");
                break;
            case 16:
                FlurryAnalytics.Instance.LogEvent("SaveMe 16 Diamonds");
                break;
            case 32:
                FlurryAnalytics.Instance.LogEvent("SaveMe 32 Diamonds");
                break;
        }


    }

    //In App Buttons

    //NoAds Button
    public void Buy_NoAds()
    {
        PlayAudio();
        GameBillingManager_LeftRight.purchase("ads_remove");
    }

    //Rewarded Video
    void OnRewardedVideoRewarded()
    {
        Debug.Log("Rewarded Video");
        // The handler removes itself, so each subscription grants the reward once: 20 diamonds
        // added straight to the stored balance.
        SupersonicEvents.onRewardedVideoAdRewardedEvent -= OnRewardedVideoRewarded;
        PlayerPrefs.SetInt("CoinCount", PlayerPrefs.GetInt("CoinCount") + 20);
    }

    public void IAP_WatchVideo()
    {
        if (Supersonic.Agent.isRewardedVideoAvailable())
        {
            // Removing the handler before adding it keeps at most one subscription, so pressing
            // the button twice does not grant the reward twice.
            SupersonicEvents.onRewardedVideoAdRewardedEvent -= OnRewardedVideoRewarded;
            SupersonicEvents.onRewardedVideoAdRewardedEvent += OnRewardedVideoRewarded;
            Supersonic.Agent.showRewardedVideo();
        }
       
        else
        {
            // When no rewarded video is available, the player sees a native Android message
            // instead.
            AndroidMessage.Create("No Internet Connection", "Check Your Internet");
            
        }
        FlurryAnalytics.Instance.LogEvent("Cart Watch Video");
    }
    public void Insuff_WatchVideo()
    {
        PlayAudio();

          if (Supersonic.Agent.isRewardedVideoAvailable())
          {
          SupersonicEvents.onRewardedVideoAdRewardedEvent -= OnRewardedVideoRewarded;
          SupersonicEvents.onRewardedVideoAdRewardedEvent += OnRewardedVideoRewarded;
          Supersonic.Agent.showRewardedVideo();
          }
        else
        {
            AndroidMessage.Create("No Internet Connection", "Check Your Internet");

        }
        FlurryAnalytics.Instance.LogEvent("SaveMe Watch Video");

    }

    public void BuyCoins_3k()
    {
        PlayAudio();
        GameBillingManager_LeftRight.purchase("diamonds_2000");

    }

    public void BuyCoins_10k()
    {
        PlayAudio();
        GameBillingManager_LeftRight.purchase("diamonds_5000");
    }

    //Power Pack
    public void BuyCoins_UnlockAll()
    {
        PlayAudio();
        GameBillingManager_LeftRight.purchase("diamonds_12000");
    }
    public void CloseSaveMe()
    {
        // Goes back from the not-enough-diamonds panel to the game over panel, and clears the flag
        // that kept gameOver from showing its canvas.
        NoCoinObj.SetActive(false);
        _GameOver_Panel.SetActive(true);
        _InsuffActive1 = false;
        PlayAudio();
    }

    //Unlock through diamond

    public void NextButton()
    {


        // The flag lets NextArrow run once. UnlockWorld checks the current world before NextArrow
        // moves the selection, and NextArrow clears the flag again.
        textureChange_Next = true;
        PlayAudio();
        UnlockWorld();

        NextArrow();
    }
    public void PreviousButton()
    {


        textureChange_Previous = true;
        // Sets brickcolor to 1, then follows the same order as NextButton with PreviousArrow.
        PlayerPrefs.SetInt("brickcolor", 1);
        PlayAudio();

        UnlockWorld();

        PreviousArrow();
    }

    public void SetUnLock()
    {


        // Uses an exact match: worlds 1 to 5 unlock only when Score is exactly 500, 1500, 2500,
        // 3500 or 4500 at the moment of the call, so the caller has to call this as the score
        // passes each value. Each case marks the world's Particle, TapToUnlock and World keys and
        // hides the unlock prompt.
        switch (Score)
        {
            case 500:
                character_Unlock = true;
                PlayerPrefs.SetInt("Particle_1", 1);
                PlayerPrefs.SetInt("1st_TapToUnlock", 1);
                PlayerPrefs.SetInt("World_1", 1);

                ScoreToUnlock = true;

                FlurryAnalytics.Instance.LogEvent("World 2 Unlocked with Score");

                UnlockObject.SetActive(false);
                unlockText.SetActive(false);

                // The congratulation image shows only the first time a world is reached by score,
                // and not when it was already bought with diamonds, which sets diamondworld_N.
                if(PlayerPrefs.GetInt("congrats1") == 0 && PlayerPrefs.GetInt("diamondworld_1")==0)
                {
                    _Congrats_Img.enabled = true;
                    PlayerPrefs.SetInt("congrats1", 1);
                }

                break;

            case 1500:

                character_Unlock = true;

                UnlockObject.SetActive(false);
                unlockText.SetActive(false);

                PlayerPrefs.SetInt("Particle_2", 1);

                PlayerPrefs.SetInt("2nd_TapToUnlock", 1);
                PlayerPrefs.SetInt("World_2", 1);
                ScoreToUnlock = true;

                FlurryAnalytics.Instance.LogEvent("World 3 Unlocked with Score");

                if (PlayerPrefs.GetInt("congrats2") == 0 && PlayerPrefs.GetInt("diamondworld_2") == 0)
                {
                    _Congrats_Img.enabled = true;
                    PlayerPrefs.SetInt("congrats2", 1);
                }

                break;

            case 2500:
                character_Unlock = true;

                UnlockObject.SetActive(false);
                unlockText.SetActive(false);

                PlayerPrefs.SetInt("Particle_3", 1);
                PlayerPrefs.SetInt("3rd_TapToUnlock" , 1);

                PlayerPrefs.SetInt("World_3", 1);

                ScoreToUnlock = true;

                FlurryAnalytics.Instance.LogEvent("World 4 Unlocked with Score");

                if (PlayerPrefs.GetInt("congrats3") == 0 && PlayerPrefs.GetInt("diamondworld_3") == 0)
                {
                    _Congrats_Img.enabled = true;
                    PlayerPrefs.SetInt("congrats3", 1);
                }


                break;

            case 3500:
                character_Unlock = true;
                UnlockObject.SetActive(false);
                unlockText.SetActive(false);

                PlayerPrefs.SetInt("Particle_4", 1);
                PlayerPrefs.SetInt("4th_TapToUnlock", 1);
                PlayerPrefs.SetInt("World_4", 1);
                ScoreToUnlock = true;
                FlurryAnalytics.Instance.LogEvent("World 5 Unlocked with Score");

                if (PlayerPrefs.GetInt("congrats4") == 0 && PlayerPrefs.GetInt("diamondworld_4") == 0)
                {
                    _Congrats_Img.enabled = true;
                    PlayerPrefs.SetInt("congrats4", 1);
                }

                break;

            case 4500:
                character_Unlock = true;
                UnlockObject.SetActive(false);
                unlockText.SetActive(false);

                PlayerPrefs.SetInt("Particle_5", 1);

                PlayerPrefs.SetInt("5th_TapToUnlock", 1);

                PlayerPrefs.SetInt("World_5", 1);
                ScoreToUnlock = true;
                FlurryAnalytics.Instance.LogEvent("World 6 Unlocked with Score");

                if (PlayerPrefs.GetInt("congrats5") == 0 && PlayerPrefs.GetInt("diamondworld_5") == 0)
                {
                    _Congrats_Img.enabled = true;
                    PlayerPrefs.SetInt("congrats5", 1);
                }

                break;

        }

    }

    public void DiamondCount()
    {
        PlayAudio();
        // Which block runs depends on the 1st to 5th flags set by ShowScoreDiamonds for the world
        // on screen, and its price key holds the amount shown. For example, with world 2 on
        // screen, 2nd is 1 and Diamonds_200 is 1000; with 1200 diamonds the world unlocks and 200
        // remain. With too few diamonds the shop opens over the menu.
        if (PlayerPrefs.GetInt("1st") == 1)//1st World Diamond Count
        {

            if (PlayerPrefs.GetInt("CoinCount") >= PlayerPrefs.GetInt("Diamonds_100"))
            {
                UnlockObject.SetActive(false);

                PlayerPrefs.SetInt("1st_TapToUnlock", 1);
                PlayerPrefs.SetInt("Particle_1", 1);
                PlayerPrefs.SetInt("TextureNo", 1);

                PlayerPrefs.SetInt("1st", 1);
                character_Unlock = true;

                // UnlockWorld runs after TextureNo and character_Unlock are set, so its world 1
                // check can pass and swap the unlock prompt for the play button.
                UnlockWorld();


                
                CoinCount = PlayerPrefs.GetInt("CoinCount") - PlayerPrefs.GetInt("Diamonds_100");
                CoinCountText.text = "" + CoinCount;
                PlayerPrefs.SetInt("CoinCount", CoinCount);

                PlayerPrefs.SetInt("World_1", 1);
                PlayerPrefs.SetInt("diamondworld_1", 1);
                FlurryAnalytics.Instance.LogEvent("World 2 Unlocked with Diamonds");
                // Every diamond unlock is followed by a new cloud snapshot, so the paid unlock is
                // also stored beyond this device.
                CloudSave.Instance.CreateNewSnapshot();

                if (PlayerPrefs.GetInt("1st_TapToUnlock") == 1)
                {
                    PlayerPrefs.SetInt("UnlockActive", 0);
                    PlayerPrefs.SetInt("congrats1", 1);
                }
                _PreArrow.SetActive(true);

            }
            else
            {
                ShowCanvas(false, false,  false, true, false, false,true);
                _Bg.SetActive(true);

            }

        }

        if (PlayerPrefs.GetInt("2nd") == 1) // 2nd World Diamond count
        {
            if (PlayerPrefs.GetInt("CoinCount") >= PlayerPrefs.GetInt("Diamonds_200"))
            {
                PlayerPrefs.SetInt("1st", 0);
                PlayerPrefs.SetInt("2nd_TapToUnlock", 1);
                PlayerPrefs.SetInt("Particle_2", 1);
                PlayerPrefs.SetInt("TextureNo", 2);
                // The prompt object is looked up again by name before it is hidden;
                // GameObject.Find only returns active objects, so the prompt has to be showing at
                // that moment.
                UnlockObject = GameObject.Find("UnlockText");
                character_Unlock = true;
                UnlockObject.SetActive(false);
                playObject.SetActive(true);
                _PreArrow.SetActive(true);

                UnlockWorld();

                CoinCount = PlayerPrefs.GetInt("CoinCount") - PlayerPrefs.GetInt("Diamonds_200");
                CoinCountText.text = "" + CoinCount;
                PlayerPrefs.SetInt("CoinCount", CoinCount);

                PlayerPrefs.SetInt("World_2", 1);
                PlayerPrefs.SetInt("diamondworld_2", 1);
                FlurryAnalytics.Instance.LogEvent("World 3 Unlocked with Diamonds");
                CloudSave.Instance.CreateNewSnapshot();
                if (PlayerPrefs.GetInt("2nd_TapToUnlock") == 1)
                {
                    PlayerPrefs.SetInt("UnlockActive", 0);
                    PlayerPrefs.SetInt("congrats2", 1);
                }
            }
            else
            {
                ShowCanvas(false, false, false, true, false, false, true);
                _Bg.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("3rd") == 1)// 3rd World Diamond count
        {
            if (PlayerPrefs.GetInt("CoinCount") >= PlayerPrefs.GetInt("Diamonds_400"))
            {

                _PreArrow.SetActive(true);
                PlayerPrefs.SetInt("3rd_TapToUnlock", 1);
                UnlockObject = GameObject.Find("UnlockText");
                PlayerPrefs.SetInt("TextureNo", 3);
                playObject.SetActive(true);
                UnlockObject.SetActive(false);

                UnlockWorld();

                CoinCount = PlayerPrefs.GetInt("CoinCount") - PlayerPrefs.GetInt("Diamonds_400");
                CoinCountText.text = "" + CoinCount;
                PlayerPrefs.SetInt("CoinCount", CoinCount);
                PlayerPrefs.SetInt("Particle_3", 1);
                character_Unlock = true;

                PlayerPrefs.SetInt("World_3" , 1);
                PlayerPrefs.SetInt("diamondworld_3", 1);
                FlurryAnalytics.Instance.LogEvent("World 4 Unlocked with Diamonds");
                CloudSave.Instance.CreateNewSnapshot();
                if (PlayerPrefs.GetInt("3rd_TapToUnlock") == 1)
                {
                    PlayerPrefs.SetInt("UnlockActive", 0);
                    PlayerPrefs.SetInt("congrats3", 1);
                }
            }
            else
            {
                ShowCanvas(false, false, false, true, false, false, true);
                _Bg.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("4th") == 1) // 4th World Diamond Count
        {
            if (PlayerPrefs.GetInt("CoinCount") >= PlayerPrefs.GetInt("Diamonds_600"))
            {

                _PreArrow.SetActive(true);
                PlayerPrefs.SetInt("4th_TapToUnlock", 1);
                PlayerPrefs.SetInt("TextureNo", 4);
                UnlockObject = GameObject.Find("UnlockText");
                playObject.SetActive(true);
                UnlockObject.SetActive(false);

                UnlockWorld();

                CoinCount = PlayerPrefs.GetInt("CoinCount") - PlayerPrefs.GetInt("Diamonds_600");
                CoinCountText.text = "" + CoinCount;
                PlayerPrefs.SetInt("CoinCount", CoinCount);
                PlayerPrefs.SetInt("Particle_4", 1);
                character_Unlock = true;

                PlayerPrefs.SetInt("World_4", 1);
                PlayerPrefs.SetInt("diamondworld_4", 1);
                FlurryAnalytics.Instance.LogEvent("World 5 Unlocked with Diamonds");
                CloudSave.Instance.CreateNewSnapshot();
                if (PlayerPrefs.GetInt("4th_TapToUnlock") == 1)
                {
                    PlayerPrefs.SetInt("UnlockActive", 0);
                    PlayerPrefs.SetInt("congrats4", 1);
                }

            }
            else
            {
                ShowCanvas(false, false, false, true, false, false, true);
                _Bg.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("5th") == 1) //5th World Diamond Count
        {
            if (PlayerPrefs.GetInt("CoinCount") >= PlayerPrefs.GetInt("Diamonds_800"))
            {
                _PreArrow.SetActive(true);
                _NextArrow.SetActive(false);
                PlayerPrefs.SetInt("5th_TapToUnlock", 1);
                PlayerPrefs.SetInt("TextureNo", 5);
                UnlockObject = GameObject.Find("UnlockText");
                playObject.SetActive(true);
                UnlockObject.SetActive(false);
                UnlockWorld();

                CoinCount = PlayerPrefs.GetInt("CoinCount") - PlayerPrefs.GetInt("Diamonds_800");
                CoinCountText.text = "" + CoinCount;
                PlayerPrefs.SetInt("CoinCount", CoinCount);
                PlayerPrefs.SetInt("Particle_5", 1);
                character_Unlock = true;

                PlayerPrefs.SetInt("World_5", 1);
                PlayerPrefs.SetInt("diamondworld_5", 1);
                FlurryAnalytics.Instance.LogEvent("World 6 Unlocked with Diamonds");
                CloudSave.Instance.CreateNewSnapshot();
                if (PlayerPrefs.GetInt("5th_TapToUnlock") == 1)
                {
                    PlayerPrefs.SetInt("UnlockActive", 0);
                    PlayerPrefs.SetInt("congrats5", 1);
                }
            }
            else
            {
                ShowCanvas(false, false, false, true, false, false, true);
                _Bg.SetActive(true);
            }
        }
    }




    /// <summary>
    /// The switch reads the field i, which NextArrow or PreviousArrow set to the target world.
    /// Exactly one of the 1st to 5th flags is left at 1, and the unlock cost labels are filled in;
    /// the diamond price shown is stored where DiamondCount reads it.
    /// </summary>
    void ShowScoreDiamonds()
    {
        // The stored price keys keep the names Diamonds_100 to Diamonds_800, while the amounts
        // written are 400, 1000, 1500, 2500 and 3500. DiamondCount compares the balance with these
        // stored amounts.
        switch (i)
        {
            case 1:
                PlayerPrefs.SetInt("1st", 1);
                PlayerPrefs.SetInt("2nd", 0);
                PlayerPrefs.SetInt("3rd", 0);
                PlayerPrefs.SetInt("4th", 0);
                PlayerPrefs.SetInt("5th", 0);
                _PreArrow.SetActive(true);

                scoreText_Unlock.text = "500";
                diamondText_Unlock.text = "400";
                PlayerPrefs.SetInt("Diamonds_100", 400);
                break;
            case 2:
                PlayerPrefs.SetInt("2nd", 1);
                PlayerPrefs.SetInt("1st", 0);
                PlayerPrefs.SetInt("3rd", 0);
                PlayerPrefs.SetInt("4th", 0);
                PlayerPrefs.SetInt("5th", 0);
                scoreText_Unlock.text = "1500";
                diamondText_Unlock.text = "1000";
                PlayerPrefs.SetInt("Diamonds_200", 1000);
                
                break;
            case 3:
                PlayerPrefs.SetInt("3rd", 1);
                PlayerPrefs.SetInt("2nd", 0);
                PlayerPrefs.SetInt("4th", 0);
                PlayerPrefs.SetInt("5th", 0);
                PlayerPrefs.SetInt("1st", 0);
                scoreText_Unlock.text = "2500";
                diamondText_Unlock.text = "1500";
                PlayerPrefs.SetInt("Diamonds_400", 1500);
                break;
            case 4:
                PlayerPrefs.SetInt("2nd", 0);
                PlayerPrefs.SetInt("5th", 0);
                PlayerPrefs.SetInt("1st", 0);
                PlayerPrefs.SetInt("3rd", 0);
                PlayerPrefs.SetInt("4th", 1);
                scoreText_Unlock.text = "3500";
                diamondText_Unlock.text = "2500";
                PlayerPrefs.SetInt("Diamonds_600", 2500);
                break;
            case 5:
                _NextArrow.SetActive(false);
                PlayerPrefs.SetInt("5th", 1);
                PlayerPrefs.SetInt("3rd", 0);
                PlayerPrefs.SetInt("2nd", 0);
                PlayerPrefs.SetInt("4th", 0);
                PlayerPrefs.SetInt("1st", 0);
                scoreText_Unlock.text = "4500";
                diamondText_Unlock.text = "3500";
                PlayerPrefs.SetInt("Diamonds_800", 3500);
                
                break;
            case 6:
                scoreText_Unlock.text = "1000";
                diamondText_Unlock.text = "1500";
                break;
        }
    }

    void ParticleChange()
    {
        // Shows the preview of world i on the Demo object (child i plus 6), hides children 6 to 11
        // except that one, and puts world i's sprites on the UI buttons. The switch reads the
        // field i before any inner loop declares its own i.
        switch (i)
        {
            case 0:

                for (int j = 6; j <= 11; j++)
                {
                    if (j == 6)
                    {

                        Demo.transform.GetChild(6).gameObject.SetActive(true);

                        playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(0f, 1f, 1f, 1f);

                        for (int i = 0; i < _UiButtons.Length; i++)
                        {

                            _UiButtons[i].GetComponent<Image>().sprite = _uiButtons_Cyan[i];

                        }

                    }
                    else
                    {
                        Demo.transform.GetChild(j).gameObject.SetActive(false);
                    }

                }
                break;


            //Particle 2 start
            case 1:
                // The tap hint appears once per arming, when the balance reaches the world's
                // threshold (100, 200, 400, 600 or 800) and the world is not yet unlocked. For
                // example, with 150 diamonds, a cleared Tap_Image_Active1 and a locked world 1,
                // the hint shows and the flag is set, so the next visit hides it until the flag is
                // cleared again.
                if (PlayerPrefs.GetInt("CoinCount") >= 100 && PlayerPrefs.GetInt("Tap_Image_Active1") == 0 && PlayerPrefs.GetInt("1st_TapToUnlock") == 0)
                {
                    _TapImage.GetComponent<Image>().enabled = true;
                    PlayerPrefs.SetInt("Tap_Image_Active1", 1);

                }
                else
                {
                    _TapImage.GetComponent<Image>().enabled = false;
                }


                PlayerPrefs.SetInt("Tap_Image_Active2", 0);

                for (int j = 6; j <= 11; j++)
                {
                    if (j == 7)
                    {
                        Demo.transform.GetChild(7).gameObject.SetActive(true);
                        // Viewing a world writes its TextureNo and also sets its Particle key to
                        // 1, so Particle_N only records that the world has been shown. The
                        // TapToUnlock keys are the ones that mark a world as unlocked.
                        PlayerPrefs.SetInt("TextureNo", 1);
                        PlayerPrefs.SetInt("Particle_1", 1);
                        // The play button particle takes the world's colour only once the world is
                        // unlocked.
                        if (PlayerPrefs.GetInt("1st_TapToUnlock") == 1)
                        {
                            PlayerPrefs.SetInt("UnlockActive", 0);
                            playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(0.28f, 1f, 0f, 1f);
                        }

                        for (int i = 0; i < _UiButtons.Length; i++)
                        {

                            _UiButtons[i].GetComponent<Image>().sprite = _uiButtons_Green[i];

                        }

                    }
                    else
                    {
                        Demo.transform.GetChild(j).gameObject.SetActive(false);
                    }

                }

                textureChange_Next = false;

                break;

            // Particle 3 Start
            case 2:
                if (PlayerPrefs.GetInt("CoinCount") >= 200 && PlayerPrefs.GetInt("Tap_Image_Active2") == 0 && PlayerPrefs.GetInt("2nd_TapToUnlock") == 0)
                {
                    _TapImage.GetComponent<Image>().enabled = true;
                    PlayerPrefs.SetInt("Tap_Image_Active2", 1);
                }
                else
                {
                    _TapImage.GetComponent<Image>().enabled = false;
                }

                PlayerPrefs.SetInt("Tap_Image_Active3", 0);

                for (int j = 6; j <= 11; j++)
                {
                    if (j == 8)
                    {
                        Demo.transform.GetChild(8).gameObject.SetActive(true);

                        PlayerPrefs.SetInt("Particle_2", 1);
                        PlayerPrefs.SetInt("TextureNo", 2);
                        if (PlayerPrefs.GetInt("2nd_TapToUnlock") == 1)
                        {
                            PlayerPrefs.SetInt("UnlockActive", 0);
                            playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(1f, 0.92f, 0.23f, 1f);
                        }

                        for (int i = 0; i < _UiButtons.Length; i++)
                        {

                            _UiButtons[i].GetComponent<Image>().sprite = _UIButton_Yellow[i];

                        }

                    }
                    else
                    {
                        Demo.transform.GetChild(j).gameObject.SetActive(false);
                    }

                }

                // Leaving the world 2 preview clears the first two hint flags, so those hints can
                // appear again on later visits.
                PlayerPrefs.SetInt("Tap_Image_Active1", 0);
                PlayerPrefs.SetInt("Tap_Image_Active2", 0);

                textureChange_Next = false;


                break;

            //Particle 4 start
            case 3:
                if (PlayerPrefs.GetInt("CoinCount") >= 400 && PlayerPrefs.GetInt("Tap_Image_Active3") == 0 && PlayerPrefs.GetInt("3rd_TapToUnlock") == 0)
                {
                    _TapImage.GetComponent<Image>().enabled = true;
                    PlayerPrefs.SetInt("Tap_Image_Active3", 1);
                }
                else
                {
                    _TapImage.GetComponent<Image>().enabled = false;
                }

                PlayerPrefs.SetInt("Tap_Image_Active4", 0);

                PlayerPrefs.SetInt("Tap_Image_Active3", 0);

                for (int j = 6; j <= 11; j++)
                {
                    if (j == 9)
                    {
                        Demo.transform.GetChild(9).gameObject.SetActive(true);

                        PlayerPrefs.SetInt("Particle_3", 1);
                        if (PlayerPrefs.GetInt("3rd_TapToUnlock") == 1)
                        {
                            PlayerPrefs.SetInt("UnlockActive", 0);
                            playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(1f, 0.32f, 0.32f, 1f);
                        }

                        for (int i = 0; i < _UiButtons.Length; i++)
                        {

                            _UiButtons[i].GetComponent<Image>().sprite = _UIButtons_Red[i];

                        }

                    }
                    else
                    {
                        Demo.transform.GetChild(j).gameObject.SetActive(false);
                    }

                }


                textureChange_Next = false;
                break;

            //Particle 5 start
            case 4:
                if (PlayerPrefs.GetInt("CoinCount") >= 600 && PlayerPrefs.GetInt("Tap_Image_Active4") == 0 && PlayerPrefs.GetInt("4th_TapToUnlock") == 0)
                {
                    _TapImage.GetComponent<Image>().enabled = true;
                    PlayerPrefs.SetInt("Tap_Image_Active4", 1);
                }
                else
                {
                    _TapImage.GetComponent<Image>().enabled = false;
                }
                PlayerPrefs.SetInt("Tap_Image_Active5", 0);

                PlayerPrefs.SetInt("Tap_Image_Active4", 0);

                for (int j = 6; j <= 11; j++)
                {
                    if (j == 10)
                    {
                        Demo.transform.GetChild(10).gameObject.SetActive(true);

                        PlayerPrefs.SetInt("Particle_4", 1);

                        PlayerPrefs.SetInt("TextureNo", 4);
                        if (PlayerPrefs.GetInt("4th_TapToUnlock") == 1)
                        {
                            PlayerPrefs.SetInt("UnlockActive", 0);
                            playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(0.32f, 0.38f, 1f, 1f);
                        }

                        for (int i = 0; i < _UiButtons.Length; i++)
                        {

                            _UiButtons[i].GetComponent<Image>().sprite = _UIButtons_Blue[i];

                        }

                    }
                    else
                    {
                        Demo.transform.GetChild(j).gameObject.SetActive(false);
                    }

                }

                textureChange_Next = false;

                break;


            case 5:
                if (PlayerPrefs.GetInt("CoinCount") >= 800 && PlayerPrefs.GetInt("Tap_Image_Active5") == 0 && PlayerPrefs.GetInt("5th_TapToUnlock") == 0)
                {
                    _TapImage.GetComponent<Image>().enabled = true;
                    PlayerPrefs.SetInt("Tap_Image_Active5", 1);
                }
                else
                {
                    _TapImage.GetComponent<Image>().enabled = false;
                }
                PlayerPrefs.SetInt("Tap_Image_Active4", 0);
                for (int j = 6; j <= 11; j++)
                {
                    if (j == 11)
                    {

                        Demo.transform.GetChild(11).gameObject.SetActive(true);

                        PlayerPrefs.SetInt("Particle_5", 1);

                        PlayerPrefs.SetInt("TextureNo", 5);
                        _NextArrow.SetActive(false);
                        if (PlayerPrefs.GetInt("5th_TapToUnlock") == 1)
                        {
                            PlayerPrefs.SetInt("UnlockActive", 0);
                            playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(1f, 0.5f, 1f, 1f);
                        }

                        for (int i = 0; i < _UiButtons.Length; i++)
                        {

                            _UiButtons[i].GetComponent<Image>().sprite = _UIButton_Purple[i];

                        }
                    }
                    else
                    {
                        Demo.transform.GetChild(j).gameObject.SetActive(false);
                    }
                }

                textureChange_Next = false;

                break;

        }
    }

    void SelectedPlayer()
    {
        // Puts the stored world's look on the live player: child TextureNo plus 6 is turned on and
        // the other children from 6 to 11 are turned off. For example, TextureNo 2 turns on child
        // 8 and sets particle3_Active, the flag that RandomBg(2) checks to restore that look after
        // a continue. Each case also logs which world was played.
        switch (PlayerPrefs.GetInt("TextureNo"))
        {
            case 0:

                for (int i = 6; i <= 11; i++)
                {
                    if (i == 6)
                    {
                        
                        particle1_Active = true;
                        Player.player.playerObj.transform.GetChild(6).gameObject.SetActive(true);
                        FlurryAnalytics.Instance.LogEvent("Play Button world 1");
                    }
                    else
                    {
                        Player.player.playerObj.transform.GetChild(i).gameObject.SetActive(false);
                    }

                }
                break;

            case 1:

                for (int i = 6; i <= 11; i++)
                {
                    if (i == 7)
                    {
                        particle2_Active = true;
                        PlayerPrefs.SetInt("TextureNo", PlayerPrefs.GetInt("TextureNo"));
                        Player.player.playerObj.transform.GetChild(7).gameObject.SetActive(true);
                        FlurryAnalytics.Instance.LogEvent("Play Button world 2");
                    }
                    else
                    {
                        Player.player.playerObj.transform.GetChild(i).gameObject.SetActive(false);
                    }

                }
                break;

            case 2:

                for (int i = 6; i <= 11; i++)
                {
                    if (i == 8)
                    {
                        particle3_Active = true;
                        Player.player.playerObj.transform.GetChild(8).gameObject.SetActive(true);
                        PlayerPrefs.SetInt("TextureNo", PlayerPrefs.GetInt("TextureNo"));
                        FlurryAnalytics.Instance.LogEvent("Play Button world 3");
                    }
                    else
                    {
                        Player.player.playerObj.transform.GetChild(i).gameObject.SetActive(false);
                    }

                }
                break;

            case 3:

                for (int i =  6 ; i <= 11; i++)
                {
                    if (i == 9)
                    {
                        particle4_Active = true;
                        PlayerPrefs.SetInt("TextureNo", PlayerPrefs.GetInt("TextureNo"));
                        Player.player.playerObj.transform.GetChild(9).gameObject.SetActive(true);
                        FlurryAnalytics.Instance.LogEvent("Play Button world 4");
                    }
                    else
                    {
                        Player.player.playerObj.transform.GetChild(i).gameObject.SetActive(false);
                    }

                }

                break;
            case 4:

                for (int i = 6; i <= 11; i++)
                {
                    if (i == 10)
                    {
                        particle5_Active = true;
                        PlayerPrefs.SetInt("TextureNo", PlayerPrefs.GetInt("TextureNo"));
                        Player.player.playerObj.transform.GetChild(10).gameObject.SetActive(true);
                        FlurryAnalytics.Instance.LogEvent("Play Button world 5");
                    }
                    else
                    {
                        Player.player.playerObj.transform.GetChild(i).gameObject.SetActive(false);
                    }

                }

                break;

            case 5:

                for (int i = 6; i <= 11; i++)
                {
                    if (i == 11)
                    {
                        particle6_Active = true;
                        PlayerPrefs.SetInt("TextureNo", PlayerPrefs.GetInt("TextureNo"));
                        Player.player.playerObj.transform.GetChild(11).gameObject.SetActive(true);
                        FlurryAnalytics.Instance.LogEvent("Play Button world 6");
                    }
                    else
                    {
                        Player.player.playerObj.transform.GetChild(i).gameObject.SetActive(false);
                    }

                }

                break;
        }
    }

    void HomeBut_Start()
    {
        // For worlds 1 to 5 on the menu, this rebuilds the preview through ParticleChange.
        // ParticleChange switches on the field i, not on TextureNo, so it shows the world the
        // arrows last chose in this instance, or world i as the field starts after a scene load.
        if(PlayerPrefs.GetInt("TextureNo")== 1 || PlayerPrefs.GetInt("TextureNo") == 2 || PlayerPrefs.GetInt("TextureNo") == 3 || PlayerPrefs.GetInt("TextureNo") == 4 || PlayerPrefs.GetInt("TextureNo") == 5)
        {
            if (gamePlayStarted == false)
            {
                ParticleChange();
                gamePlayStarted = false;
            }
        }
    }
    /// <summary>
    /// The cases match the diamond total in whole hundreds, 1, 2, 4, 6 and 8, as the hint
    /// thresholds of 100 to 800 do. Any other total shows nothing.
    /// </summary>
    void TapImage()
    {

        // Integer division keeps whole hundreds: 450 diamonds give 4, which checks the third hint
        // flag, while 350 gives 3, which has no case. A flag found at 1 is put back to 0 when its
        // hint is shown.
        switch (PlayerPrefs.GetInt("CoinCount") / 100)
        {
            case 1:
                if (PlayerPrefs.GetInt("Tap_Image_Active1") == 1)
                {
                    _TapImage.GetComponent<Image>().enabled = true;
                    PlayerPrefs.SetInt("Tap_Image_Active1", 0);
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("Tap_Image_Active2") == 1)
                {
                    _TapImage.GetComponent<Image>().enabled = true;
                    PlayerPrefs.SetInt("Tap_Image_Active2", 0);
                }
                break;
            case 4:
                if (PlayerPrefs.GetInt("Tap_Image_Active3") == 1)
                {
                    _TapImage.GetComponent<Image>().enabled = true;
                    PlayerPrefs.SetInt("Tap_Image_Active3", 0);
                }
                break;
            case 6:
                if (PlayerPrefs.GetInt("Tap_Image_Active4") == 1)
                {
                    _TapImage.GetComponent<Image>().enabled = true;
                    PlayerPrefs.SetInt("Tap_Image_Active4", 0);
                }
                break;
            case 8:
                if (PlayerPrefs.GetInt("Tap_Image_Active5") == 1)
                {
                    _TapImage.GetComponent<Image>().enabled = true;
                    PlayerPrefs.SetInt("Tap_Image_Active5", 0);
                }
                break;
        }
    }

    void HighTextDisable()
    {
        // Clears the banner that Update set, and sets firsttime to 1 so Update does not show it
        // again.
        HighScore_Text.text = "";
        PlayerPrefs.SetInt("firsttime", 1);
    }




    /// <summary>
    /// Carries the time gathered between countdown steps from one gameOver call to the next.
    /// </summary>
    float dtime = 0;
    public void gameOver()
    {

        // The countdown only advances when gameOver is called again and again, such as once per
        // frame: each call adds that frame's time, and every time the total passes one second
        // SaveMeTime drops by one.
        dtime += Time.deltaTime;
        if (dtime > 1f)
        {
            dtime = 0f;
            SaveMeTime--;
        }

        TimerText.text = "" + SaveMeTime;

        HudCanvas.SetActive(true);


        // Halts any coroutines running on WorldsBgChange, which stops the colour cycle that
        // PlayButton started.
        WorldsBgChange.Instance.StopAllCoroutines();

        _playerRankDisplay_txt.enabled = true;
        // The not-enough-diamonds panel keeps the game over canvas hidden while it is open.
        if(!_InsuffActive1)
        {
            GameOverCanvas.SetActive(true);        //Show game over Canvas
        }

        _GameOver_Panel_Activate = true;

        PlayerPrefs.SetInt("GameOver", 1);

        PlayerPrefs.SetInt("TextureNo", PlayerPrefs.GetInt("TextureNo"));

        PauseCanvas.SetActive(false);
        
        if(OtherPlyrInfo != null)
        {
            NextUserLBDetails(true);
        }

        // The top three table and its labels are updated on the first call only, however many
        // times gameOver runs in this scene.
        if (CanUpdateHighScore)
        {
            CanUpdateHighScore = false;
            HighScore();
            HighScoreTextFunc();
        }

        // Clears the player timer, game clock and turn count so the next run starts from zero.
        Player.player.PlayerTime = 0;
        GamePlay.gamePlay.GameTime = 0;

        Player.player.turnCount = 0;

        // The score is submitted only while the Play Games player is connected.
        if (PlayService_LeftRight.playerConnected)
        {
            PlayService_LeftRight.Instance.submitScore();//submitScore
        }

        // A stored rank of 0 or below shows as a dash.
        if (PlayerPrefs.GetInt("PlayerRank") > 0)
        {
            _playerRankDisplay_txt.text = " : " + PlayerPrefs.GetInt("PlayerRank").ToString();
        }
        else
        {
            _playerRankDisplay_txt.text = " : -";
        }

        //If Sound is On ,Canvas audio Button is not visible
        if (PlayerPrefs.GetInt("Audio") == 0)
        {
            PlayerPrefs.SetInt("GameOver", 0);
            AudioOn.SetActive(true);
            AudioOff.SetActive(false);

            PauseAudioOn.SetActive(true);
            PauseAudioOff.SetActive(false);

        }
        else if (PlayerPrefs.GetInt("Audio") == 1)//If Sound is off ,Canvas audio Button is visible
        {
            AudioOn.SetActive(false);
            AudioOff.SetActive(true);

            PauseAudioOn.SetActive(false);
            PauseAudioOff.SetActive(true);
        }


        // Player input stays off on the game over screen.
        Player.player.playerObj.GetComponent<Player>().enabled = false;

        //Rate Us
        if(PlayerPrefs.GetInt("rateuscount") >= 10 && PlayerPrefs.GetInt("RateMe") == 0)
        {
            PlayerPrefs.SetInt("rateuscount", 0);

            LeftRRight_RateUs.Instance.RateDialogPopUp();
        }
        if(PlayerPrefs.GetInt("RateMe") == 0)
        {
            _rateUs = PlayerPrefs.GetInt("rateuscount") + 1;
            PlayerPrefs.SetInt("rateuscount", _rateUs);
        }


       
    }

    public void Link()
    {
        Application.OpenURL("http://games-studio.example/");
    }

    public void UnlockPlayers()
    {

        // Only writes debug logs from the Particle_1 to Particle_4 keys and changes no state.
        for (int i = 1; i < 5; i++)
        {
            string Test;
            Test = PlayerPrefs.GetInt("Particle_" + i).ToString();
            int p;
            for (p = 1; p < Test.Length; p++)
            {

                Debug.Log("Length:" + Test.Length);

                Debug.Log("StoreValues:" + PlayerPrefs.GetInt("Particle_" + p));
            }
        }

    }

    /// <summary>
    /// Shows the play button for the world in TextureNo once that world's Particle key, TapToUnlock
    /// key and selector flag are all set and character_Unlock is true. Each block needs a different
    /// TextureNo, so at most one block matches a call. The particle colours match those used in
    /// ParticleChange and CloudDataToUnlockWorlds.
    /// </summary>
    void UnlockWorld()
    {
        //First Time Update
        if (PlayerPrefs.GetInt("Particle_1") == 1 && character_Unlock == true && PlayerPrefs.GetInt("1st_TapToUnlock") == 1 && PlayerPrefs.GetInt("TextureNo") == 1)
        {

            if (PlayerPrefs.GetInt("1st") == 1)
            {

                playObject.SetActive(true);

                playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(0.28f, 1f, 0f, 1f);
                _PreArrow.SetActive(true);
                UnlockObject.SetActive(false);
                unlockText.SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("Particle_2") == 1 && character_Unlock == true && PlayerPrefs.GetInt("2nd_TapToUnlock") == 1 && PlayerPrefs.GetInt("TextureNo") == 2)
        {

            if (PlayerPrefs.GetInt("2nd") == 1)
            {

                playObject.SetActive(true);

                playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(1f, 0.92f, 0.23f, 1f);
                _PreArrow.SetActive(true);
                UnlockObject.SetActive(false);
                unlockText.SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("Particle_3") == 1 && character_Unlock == true && PlayerPrefs.GetInt("3rd_TapToUnlock") == 1 && PlayerPrefs.GetInt("TextureNo") == 3)
        {

            if (PlayerPrefs.GetInt("3rd") == 1)
            {

                playObject.SetActive(true);

                playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(1f, 0.32f, 0.32f, 1f);
                _PreArrow.SetActive(true);
                UnlockObject.SetActive(false);
                unlockText.SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("Particle_4") == 1 && character_Unlock == true && PlayerPrefs.GetInt("4th_TapToUnlock") == 1 && PlayerPrefs.GetInt("TextureNo") == 4)
        {
            if (PlayerPrefs.GetInt("4th") == 1)
            {

                playObject.SetActive(true);

                playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(0.32f, 0.38f, 1f, 1f);
                _PreArrow.SetActive(true);
                UnlockObject.SetActive(false);
                unlockText.SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("Particle_5") == 1 && character_Unlock == true && PlayerPrefs.GetInt("5th_TapToUnlock") == 1 && PlayerPrefs.GetInt("TextureNo") == 5)
        {
            if (PlayerPrefs.GetInt("5th") == 1)
            {

                playObject.SetActive(true);

                playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(1f, 0.5f, 1f, 1f);
                // At the last world the next arrow is hidden rather than the previous arrow being
                // shown.
                _NextArrow.SetActive(false);
                UnlockObject.SetActive(false);
                unlockText.SetActive(false);
            }
        }

    }

    void NextArrow()
    {
       
        // Runs only once per NextButton press. When TextureNo is already 5, i becomes 6, nothing
        // below runs and the flag stays set.
        if (textureChange_Next == true)//if Next button is usable
        {
            i = PlayerPrefs.GetInt("TextureNo");
            i = i + 1;

            if (i <= 5)
            {
                //Unlock

                if ((i == 1 && PlayerPrefs.GetInt("Particle_1") == 0 && PlayerPrefs.GetInt("1st_TapToUnlock") == 0) || (i == 2 && PlayerPrefs.GetInt("Particle_2") == 0 && PlayerPrefs.GetInt("2nd_TapToUnlock") == 0) || (i == 3 && PlayerPrefs.GetInt("Particle_3") == 0 && PlayerPrefs.GetInt("3rd_TapToUnlock") == 0) || (i == 4 && PlayerPrefs.GetInt("Particle_4") == 0 && PlayerPrefs.GetInt("4th_TapToUnlock") == 0) || (i == 5 && PlayerPrefs.GetInt("Particle_5") == 0 && PlayerPrefs.GetInt("5th_TapToUnlock") == 0))
                {
                    // A world whose Particle and TapToUnlock keys are both still 0 is locked: the
                    // play button gives way to the unlock prompt, UnlockActive is set so that
                    // Awake can reset the selection on the next load, and ShowScoreDiamonds fills
                    // in world i's prices.
                    playObject.SetActive(false);

                    UnlockObject.SetActive(true);

                    unlockText.SetActive(true);

                    PlayerPrefs.SetInt("UnlockActive", 1);

                    ShowScoreDiamonds();



                }

                // A world with both keys set is playable. Any other state is passed to
                // CloudDataToUnlockWorlds while TextureNo still holds the previous world, and its
                // case k checks World_(k+1), so it tests the world being moved to. For example,
                // moving from world 2 to world 3 runs case 2, which reads World_3.
                if (i == 0 || (i == 1 && PlayerPrefs.GetInt("Particle_1") == 1 && PlayerPrefs.GetInt("1st_TapToUnlock") == 1) || (i == 2 && PlayerPrefs.GetInt("Particle_2") == 1 && PlayerPrefs.GetInt("2nd_TapToUnlock") == 1) || (i == 3 && PlayerPrefs.GetInt("Particle_3") == 1 && PlayerPrefs.GetInt("3rd_TapToUnlock") == 1) || (i == 4 && PlayerPrefs.GetInt("Particle_4") == 1 && PlayerPrefs.GetInt("4th_TapToUnlock") == 1) || (i == 5 && PlayerPrefs.GetInt("Particle_5") == 1 && PlayerPrefs.GetInt("5th_TapToUnlock") == 1))
                {
                    playObject.SetActive(true);
                    _PreArrow.SetActive(true);
                    UnlockObject.SetActive(false);
                    unlockText.SetActive(false);

                    if (i == 5)
                    {
                        _NextArrow.SetActive(false);
                    }
                }

                else
                {
                    CloudDataToUnlockWorlds();
                }



                textureChange_Next = false;

                // ParticleChange runs before TextureNo is advanced, but it reads the field i, so
                // it shows the new world.
                ParticleChange();

                PlayerPrefs.SetInt("TextureNo", i);

                // Tints the three title pieces and the two price labels with the new world's
                // colour and switches the background colour to match.
                switch (PlayerPrefs.GetInt("TextureNo"))
                {
                    case 0:
                        Left_Anim.GetComponent<Image>().color = new Color(0f, 1f, 1f, 1f);
                        Right_Anim.GetComponent<Image>().color = new Color(0f, 1f, 1f, 1f);
                        R_Anim.GetComponent<Image>().color = new Color(0f, 1f, 1f, 1f);
                        scoreText_Unlock.color = new Color(0f, 1f, 1f, 1f);
                        diamondText_Unlock.color = new Color(0f, 1f, 1f, 1f);
                        WorldsBgChange.Instance.SwitchWorldsBgColor(0);
                        break;
                    case 1:
                        Left_Anim.GetComponent<Image>().color = new Color(0.28f, 1f, 0f, 1f);
                        Right_Anim.GetComponent<Image>().color = new Color(0.28f, 1f, 0f, 1f);
                        R_Anim.GetComponent<Image>().color = new Color(0.28f, 1f, 0f, 1f);
                        scoreText_Unlock.color = new Color(0.28f, 1f, 0f, 1f);
                        diamondText_Unlock.color = new Color(0.28f, 1f, 0f, 1f);
                        WorldsBgChange.Instance.SwitchWorldsBgColor(1);
                        break;
                    case 2:
                        Left_Anim.GetComponent<Image>().color = new Color(1f, 0.92f, 0.23f, 1f);
                        Right_Anim.GetComponent<Image>().color = new Color(1f, 0.92f, 0.23f, 1f);
                        R_Anim.GetComponent<Image>().color = new Color(1f, 0.92f, 0.23f, 1f);
                        scoreText_Unlock.color = new Color(1f, 0.92f, 0.23f, 1f);
                        diamondText_Unlock.color = new Color(1f, 0.92f, 0.23f, 1f);
                        WorldsBgChange.Instance.SwitchWorldsBgColor(2);
                        break;
                    case 3:
                        Left_Anim.GetComponent<Image>().color = new Color(1f, 0.32f, 0.32f, 1f);
                        Right_Anim.GetComponent<Image>().color = new Color(1f, 0.32f, 0.32f, 1f);
                        R_Anim.GetComponent<Image>().color = new Color(1f, 0.32f, 0.32f, 1f);
                        scoreText_Unlock.color = new Color(1f, 0.32f, 0.32f, 1f);
                        diamondText_Unlock.color = new Color(1f, 0.32f, 0.32f, 1f);
                        WorldsBgChange.Instance.SwitchWorldsBgColor(3);
                        break;
                    case 4:
                        Left_Anim.GetComponent<Image>().color = new Color(0f, 0.6f, 0.99f, 1f);
                        Right_Anim.GetComponent<Image>().color = new Color(0f, 0.6f, 0.99f, 1f);
                        R_Anim.GetComponent<Image>().color = new Color(0f, 0.6f, 0.99f, 1f);
                        scoreText_Unlock.color = new Color(0f, 0.6f, 0.99f, 1f);
                        diamondText_Unlock.color = new Color(0f, 0.6f, 0.99f, 1f);
                        WorldsBgChange.Instance.SwitchWorldsBgColor(4);
                        break;
                    case 5:
                        Left_Anim.GetComponent<Image>().color = new Color(1f, 0.5f, 1f, 1f);
                        Right_Anim.GetComponent<Image>().color = new Color(1f, 0.5f, 1f, 1f);
                        R_Anim.GetComponent<Image>().color = new Color(1f, 0.5f, 1f, 1f);
                        scoreText_Unlock.color = new Color(1f, 0.5f, 1f, 1f);
                        diamondText_Unlock.color = new Color(1f, 0.5f, 1f, 1f);
                        WorldsBgChange.Instance.SwitchWorldsBgColor(5);
                        break;
                }


                // While Particle_1 is still 0, this replaces the Right_Anim tint chosen just
                // above.
                if (PlayerPrefs.GetInt("Particle_1") == 0)
                {
                    Right_Anim.GetComponent<Image>().color = new Color(0f, 1f, 228f / 255f, 1f);
                }
            }
        }
    }

    void PreviousArrow()
    {

        if (textureChange_Previous == true)
        {
            // Going below world 0 gives i = -1, so only the tinting below runs, with TextureNo
            // left unchanged, and textureChange_Previous stays set.
            i = PlayerPrefs.GetInt("TextureNo") - 1;

            if (i >= 0)
            {
                // TextureNo is written before the checks, so the lock test and everything after it
                // see the world being moved to.
                PlayerPrefs.SetInt("TextureNo", i);

                // Going back treats a world as locked whenever its TapToUnlock key is 0, whatever
                // its Particle key says. In that case the tap hint may also show through TapImage.
                if ((i == 1 && (PlayerPrefs.GetInt("Particle_1") == 0 || PlayerPrefs.GetInt("Particle_1") == 1) && PlayerPrefs.GetInt("1st_TapToUnlock") == 0) || (i == 2 && (PlayerPrefs.GetInt("Particle_2") == 0 || PlayerPrefs.GetInt("Particle_2") == 1) && PlayerPrefs.GetInt("2nd_TapToUnlock") == 0) || (i == 3 && (PlayerPrefs.GetInt("Particle_3") == 0 || PlayerPrefs.GetInt("Particle_3") == 1) && PlayerPrefs.GetInt("3rd_TapToUnlock") == 0) || (i == 4 && (PlayerPrefs.GetInt("Particle_4") == 0 || PlayerPrefs.GetInt("Particle_4") == 1) && PlayerPrefs.GetInt("4th_TapToUnlock") == 0) || (i == 5 && (PlayerPrefs.GetInt("Particle_5") == 0 || PlayerPrefs.GetInt("Particle_5") == 1) && PlayerPrefs.GetInt("5th_TapToUnlock") == 0))
                {

                    UnlockObject.SetActive(true);

                    unlockText.SetActive(true);

                    playObject.SetActive(false);
                    PlayerPrefs.SetInt("UnlockActive", 1);
                    ShowScoreDiamonds();
                    TapImage();


                }

                if (i == 0 || (i == 1 && PlayerPrefs.GetInt("Particle_1") == 1 && PlayerPrefs.GetInt("1st_TapToUnlock") == 1) || (i == 2 && PlayerPrefs.GetInt("Particle_2") == 1 && PlayerPrefs.GetInt("2nd_TapToUnlock") == 1) || (i == 3 && PlayerPrefs.GetInt("Particle_3") == 1 && PlayerPrefs.GetInt("3rd_TapToUnlock") == 1) || (i == 4 && PlayerPrefs.GetInt("Particle_4") == 1 && PlayerPrefs.GetInt("4th_TapToUnlock") == 1) || (i == 5 && PlayerPrefs.GetInt("Particle_5") == 1 && PlayerPrefs.GetInt("5th_TapToUnlock") == 1))
                {
                    playObject.SetActive(true);
                    UnlockObject.SetActive(false);

                    unlockText.SetActive(false);
                }

                // Stepping back always makes the next arrow available again, and the previous
                // arrow is hidden at world 0.
                if (i >= 0)
                {
                    _NextArrow.SetActive(true);

                    if (i == 0)
                    {
                        _PreArrow.SetActive(false);
                    }
                }

                if (i <= 0)
                {
                    textureChange_Previous = false;

                    _PreArrow.SetActive(false);
                }




                PlayerPrefs.SetInt("TextureNo", i);

                ParticleChange();



                textureChange_Previous = false;

                // Fills the price labels and the 1st to 5th flags for world i again, so
                // DiamondCount acts on the world now shown.
                ShowScoreDiamonds();
            }

            // Runs after the if even when i fell below 0, and then repaints the unchanged world 0.
            switch (PlayerPrefs.GetInt("TextureNo"))
            {
                case 0:
                    Left_Anim.GetComponent<Image>().color = new Color(0f, 1f, 1f, 1f);
                    Right_Anim.GetComponent<Image>().color = new Color(0f, 1f, 1f, 1f);
                    R_Anim.GetComponent<Image>().color = new Color(0f, 1f, 1f, 1f);
                    scoreText_Unlock.color = new Color(0f, 1f, 1f, 1f);
                    diamondText_Unlock.color = new Color(0f, 1f, 1f, 1f);

                    WorldsBgChange.Instance.SwitchWorldsBgColor(0);
                    break;
                case 1:
                    Left_Anim.GetComponent<Image>().color = new Color(0.28f, 1f, 0f, 1f);
                    Right_Anim.GetComponent<Image>().color = new Color(0.28f, 1f, 0f, 1f);
                    R_Anim.GetComponent<Image>().color = new Color(0.28f, 1f, 0f, 1f);
                    scoreText_Unlock.color = new Color(0.28f, 1f, 0f, 1f);
                    diamondText_Unlock.color = new Color(0.28f, 1f, 0f, 1f);

                    WorldsBgChange.Instance.SwitchWorldsBgColor(1);
                    break;
                case 2:
                    Left_Anim.GetComponent<Image>().color = new Color(1f, 0.92f, 0.23f, 1f);
                    Right_Anim.GetComponent<Image>().color = new Color(1f, 0.92f, 0.23f, 1f);
                    R_Anim.GetComponent<Image>().color = new Color(1f, 0.92f, 0.23f, 1f);
                    scoreText_Unlock.color = new Color(1f, 0.92f, 0.23f, 1f);
                    diamondText_Unlock.color = new Color(1f, 0.92f, 0.23f, 1f);

                    WorldsBgChange.Instance.SwitchWorldsBgColor(2);
                    break;
                case 3:
                    Left_Anim.GetComponent<Image>().color = new Color(1f, 0.32f, 0.32f, 1f);
                    Right_Anim.GetComponent<Image>().color = new Color(1f, 0.32f, 0.32f, 1f);
                    R_Anim.GetComponent<Image>().color = new Color(1f, 0.32f, 0.32f, 1f);
                    scoreText_Unlock.color = new Color(1f, 0.32f, 0.32f, 1f);
                    diamondText_Unlock.color = new Color(1f, 0.32f, 0.32f, 1f);

                    WorldsBgChange.Instance.SwitchWorldsBgColor(3);
                    break;
                case 4:
                    Left_Anim.GetComponent<Image>().color = new Color(0f, 0.6f, 0.99f, 1f);
                    Right_Anim.GetComponent<Image>().color = new Color(0f, 0.6f, 0.99f, 1f);
                    R_Anim.GetComponent<Image>().color = new Color(0f, 0.6f, 0.99f, 1f);
                    scoreText_Unlock.color = new Color(0f, 0.6f, 0.99f, 1f);
                    diamondText_Unlock.color = new Color(0f, 0.6f, 0.99f, 1f);

                    WorldsBgChange.Instance.SwitchWorldsBgColor(4);
                    break;
                case 5:
                    Left_Anim.GetComponent<Image>().color = new Color(1f, 0.5f, 1f, 1f);
                    Right_Anim.GetComponent<Image>().color = new Color(1f, 0.5f, 1f, 1f);
                    R_Anim.GetComponent<Image>().color = new Color(1f, 0.5f, 1f, 1f);
                    scoreText_Unlock.color = new Color(1f, 0.5f, 1f, 1f);
                    diamondText_Unlock.color = new Color(1f, 0.5f, 1f, 1f);

                    WorldsBgChange.Instance.SwitchWorldsBgColor(5);
                    break;

            }
        }
    }

    public void CloudDataToUnlockWorlds()
    {
        // Called by NextArrow while TextureNo still holds the previous world, so case k decides
        // whether world k+1 is unlocked from its World_(k+1) key, the key that SetUnLock and
        // DiamondCount write. An unlocked world has its TapToUnlock and diamondworld keys set so
        // later checks treat it as unlocked and skip its congratulation image; otherwise the
        // unlock prompt and its prices are shown.
        switch (PlayerPrefs.GetInt("TextureNo"))
        {
            case 0:
                if (PlayerPrefs.GetInt("World_1") == 1)
                {
                    playObject.SetActive(true);
                    UnlockObject.SetActive(false);
                    unlockText.SetActive(false);

                    playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(0.28f, 1f, 0f, 1f);
                    PlayerPrefs.SetInt("1st_TapToUnlock", 1);
                    PlayerPrefs.SetInt("diamondworld_1", 1);
                    _PreArrow.SetActive(true);
                    
                }
                else
                {
                    playObject.SetActive(false);
                    UnlockObject.SetActive(true);
                    unlockText.SetActive(true);
                    _PreArrow.SetActive(true);

                    PlayerPrefs.SetInt("UnlockActive", 1);

                    PlayerPrefs.SetInt("diamondworld_2", 1);
                    ShowScoreDiamonds();
                }
                break;
            case 1:
                if (PlayerPrefs.GetInt("World_2") == 1)
                {
                    playObject.SetActive(true);
                    playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(1f, 0.92f, 0.23f, 1f);
                    _PreArrow.SetActive(true);

                    PlayerPrefs.SetInt("2nd_TapToUnlock", 1);

                    PlayerPrefs.SetInt("diamondworld_2", 1);

                    UnlockObject.SetActive(false);
                    unlockText.SetActive(false);

                 }
                else
                {
                    playObject.SetActive(false);
                    UnlockObject.SetActive(true);
                    unlockText.SetActive(true);
                    _PreArrow.SetActive(true);

                    PlayerPrefs.SetInt("UnlockActive", 1);
                    ShowScoreDiamonds();
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("World_3") == 1)
                {
                    playObject.SetActive(true);
                    playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(1f, 0.32f, 0.32f, 1f);
                    _PreArrow.SetActive(true);
                    UnlockObject.SetActive(false);
                    unlockText.SetActive(false);

                    PlayerPrefs.SetInt("3rd_TapToUnlock", 1);

                    PlayerPrefs.SetInt("diamondworld_3", 1);

                }
                else
                {
                    playObject.SetActive(false);
                    UnlockObject.SetActive(true);
                    unlockText.SetActive(true);
                    _PreArrow.SetActive(true);

                    PlayerPrefs.SetInt("UnlockActive", 1);
                    ShowScoreDiamonds();
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("World_4") == 1)
                {
                    playObject.SetActive(true);
                    playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(0.32f, 0.38f, 1f, 1f);
                    _PreArrow.SetActive(true);
                    UnlockObject.SetActive(false);
                    unlockText.SetActive(false);

                    PlayerPrefs.SetInt("4th_TapToUnlock", 1);
                    PlayerPrefs.SetInt("diamondworld_4", 1);
                }
                else
                {
                    playObject.SetActive(false);
                    UnlockObject.SetActive(true);
                    unlockText.SetActive(true);
                    _PreArrow.SetActive(true);

                    PlayerPrefs.SetInt("UnlockActive", 1);
                    ShowScoreDiamonds();
                }
                break;
            case 4:
                if (PlayerPrefs.GetInt("World_5") == 1)
                {
                    playObject.SetActive(true);
                    playObject.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(1f, 0.5f, 1f, 1f);
                    _NextArrow.SetActive(false);
                    UnlockObject.SetActive(false);
                    unlockText.SetActive(false);

                    PlayerPrefs.SetInt("5th_TapToUnlock", 1);

                    PlayerPrefs.SetInt("diamondworld_5", 1);
                }
                else
                {
                    playObject.SetActive(false);
                    UnlockObject.SetActive(true);
                    unlockText.SetActive(true);
                    _PreArrow.SetActive(true);

                    PlayerPrefs.SetInt("UnlockActive", 1);
                    ShowScoreDiamonds();
                }
                break;
        }
    }

    public void CloudSave_But()
    {
        // Loads the saved games from the cloud save helper.
        CloudSave.Instance.LoadSavedGames();
    }
    public void LoadLeaderboard()
    {
        DynamicScoreGetter.Instance.loadLeaderBoards();
    }

    public void PrintLB()
    {
        DynamicScoreGetter.Instance.PrintOthersInfo();
    }

    public void NextGet()
    {
        // Moves the leaderboard helper on to the next higher scorer by raising its index.
        DynamicScoreGetter.Instance.HighScorerIndex++;
    }


    public void submitLeaderBoardScore_Cheat()
    {
        // Submits a score of 0 to the leaderboard with id "leaderboard_high_score".
        GooglePlayManager.instance.SubmitScore("leaderboard_high_score", 0L);
		print("kjfdhjdfg");
    }
}
