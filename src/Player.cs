/*
 * Drives the runner: each frame it moves the player forward, turns it 90 degrees on arrow keys or
 * horizontal swipes, and may add a point per turn. State is shared with the HUD and GamePlay
 * singletons and through PlayerPrefs keys. Entering a layer 10 trigger sets "turnscore" to 1, and
 * the next turn consumes it, so each such trigger yields at most one point. Block triggers record
 * ColliderPosition, which turns copy to snap the player onto the block. Tutorial triggers show a
 * swipe prompt and lock out the opposite turn until the prompted one is made.
 */
using KHD;
using UnityEngine;
using UnityEngine.UI;


public class Player : MonoBehaviour {
	float DeltaMove;
	/// <summary>
	/// Set in Awake to the latest instance; RandomSetGen and the glow and particle code reach the
	/// player object through it.
	/// </summary>
	public static Player player;
	
	int MoveState;
	float touchX;
	float touchY;
	
	Vector2 touchPosition;
	/// <summary>
	/// Forward units per second; Update raises it by one every 10 seconds up to 15, and a
	/// ReduceBallSpeed collision drops it to 1.
	/// </summary>
	public float MoveSpeed;
	
	float WaitTime;
	/// <summary>
	/// Cumulative yaw in degrees, changed in steps of plus or minus 90 and never wrapped, so four
	/// right turns give 360.
	/// </summary>
	float Yangle;
	
	bool CanJump;
	
	public float JumpHeight;
	public float JumpDownForce;
	public Transform GroundCheck;
	
	public LayerMask WhatIsGround;
	public GameObject playerObj;
	
	bool JumpControl;
	
	/// <summary>
	/// Screen-pixel distance a vertical swipe must exceed; at 0 any nonzero movement qualifies.
	/// </summary>
	public float minSwipeDistY=0.0f;  
	public float minSwipeDistX=0.0f;
	
	private Vector2 startPos;
	public Rigidbody rigidBody;
	
	private float ZForce = 0;

	/// <summary>
	/// X and z of this value are copied onto the player on every turn; it holds the last Block
	/// entered, or the player's own position while ResetColliderPosition is true.
	/// </summary>
	Vector3 ColliderPosition;
	/// <summary>
	/// True from Start until the first frame spent inside a Block; after that ColliderPosition
	/// changes only on Block trigger entry.
	/// </summary>
	bool ResetColliderPosition;

	[Header("In-game Tutorial Canvas")]
	public GameObject SwipeLeftTutor;
	public GameObject SwiptRightTutor;
	/// <summary>
	/// True while a left prompt is pending; right turns are refused until a left turn clears it.
	/// SwipingRightBool mirrors this.
	/// </summary>
	public bool SwipingLeftBool=false;
	public bool SwipingRightBool = false;
	public Canvas TutorialCanvas;

	/// <summary>
	/// Seconds since the last speed step.
	/// </summary>
	float p_GameTime;
	public float PlayerTime;

	[Header("Audio")]
	public AudioSource audioSource;
	public AudioClip GameOverSound;
	public AudioClip levelUpSound;
	public AudioClip LeftRotateSound;
	public AudioClip RightRotateSound;
	public AudioClip CoinCollectSound;
	bool canPlayAudio;

	[Header("Player Running Object")]
	public GameObject CurrentlyRunningObjName;  

	private Renderer PlayerRenderer;

	private void Awake(){
		player = this;
		PlayerRenderer = gameObject.GetComponent<Renderer> ();
	}


	/// <summary>
	/// Counts scored turns; _diamondInst_turnCount is raised at the same places.
	/// </summary>
	public int turnCount = 0;
	public int _diamondInst_turnCount = 0;
	public GameObject _diamondText;
	float _timer;
	public bool storeClousData;
	int showAds;
	public GameObject _leftHand_Anim;
	public GameObject _rightHand_Anim;
	int tutCount;
	bool _TutCount = true;
	/// <summary>
	/// Gap between the next leaderboard score and the current score.
	/// </summary>
	long ToShowScore;
	bool canIncrease = false;
	// Use this for initialization
	void Start()
	{
		ToShowScore = 0;
		
		// Relies on the player prefab having been instantiated under its default clone name.
		playerObj = GameObject.Find("Player(Clone)");
		audioSource = GetComponent<AudioSource>();
		rigidBody = GetComponent<Rigidbody>();
		_leftHand_Anim = GameObject.Find ("Swipe Left Tutor/Image");
		_rightHand_Anim = GameObject.Find ("Swipe Right Tutor/Image");
		ResetColliderPosition = true;
		Invoke ("ChangeMat", 0.05f);
		// Both prompts stay hidden until a tutorial trigger shows one.
		SwipeLeftTutor.SetActive (false);
		SwiptRightTutor.SetActive (false);

		// Enable BG Color
		WorldsBgChange.Instance._bgImage.color = WorldsBgChange.Instance._bgColor [PlayerPrefs.GetInt ("TextureNo")];
		// The same TextureNo index selects the glow child hidden in OnTriggerEnter.
		WorldsBgChange.Instance.PingPongColor (PlayerPrefs.GetInt ("TextureNo"));
		// Set The LeaderBoard Data
		HUD.hud.OtherPlyrInfo = DynamicScoreGetter.Instance.GetNxtHighScorerText (HUD.Score);
		// Null means no higher scorer, so the next-user panel is hidden.
		if (HUD.hud.OtherPlyrInfo != null) 
		{	
			HUD.hud.NextHighScore_Name.text = HUD.hud.OtherPlyrInfo.Name;
			HUD.hud.NextHighScoreUserIcon.material.mainTexture = HUD.hud.OtherPlyrInfo.PlayerTextur;
			// The gap is shown only when the score is positive and still below the target; with
			// target 120 and score 100 it shows 20, with score 0 it shows 120.
			if (HUD.Score > 0 && (HUD.hud.OtherPlyrInfo.Score - HUD.Score) > 0) 
			{
				HUD.hud.NextHighScore.text = (HUD.hud.OtherPlyrInfo.Score - HUD.Score).ToString ();	
			} else {
				HUD.hud.NextHighScore.text = HUD.hud.OtherPlyrInfo.Score.ToString ();	
			}
			
		} else {
			HUD.hud.NextUserLBDetails (false);	
		}

		// A Tutorial value of 1 marks the tutorial as finished; tutend mirrors it.
		if (PlayerPrefs.GetInt ("Tutorial") == 1) 
		{
			PlayerPrefs.SetInt ("tutend", 1);
		}
	}

	void ChangeMat(){
	}

	void Update()
	{
		// When Game is running
		if (HUD.hud.GameOver == true) 
		{
			// Order matters: the AudioBut and Pause checks run last, so either pref at 1 forces
			// GameOver back to 0 even when the HUD reports game over or pause.
			PlayerPrefs.SetInt ("GameOver", 1);
		}
		if (HUD.hud.Pause == true) 
		{
			PlayerPrefs.SetInt ("GameOver", 1);
		}
		if (PlayerPrefs.GetInt ("AudioBut") == 1) 
		{
			PlayerPrefs.SetInt ("GameOver", 0);
		}
		if (PlayerPrefs.GetInt ("Pause") == 1) 
		{
			PlayerPrefs.SetInt ("GameOver", 0);
		}

		// Pause Canvas
		if(HUD.hud.PauseCanvas.activeInHierarchy == true)
		{
			audioSource.Pause ();
		}
		else {
			audioSource.UnPause ();

		}


		p_GameTime += Time.deltaTime;
		PlayerTime += Time.deltaTime;
		PlayerMove (MoveSpeed);
		// More than 10 seconds at a speed below 15 adds one and restarts the timer, so going from
		// 10 to 15 takes five steps, about 50 seconds. On the set named "Set 16(Clone)" the timer
		// is held at zero and the speed stays fixed.
		if (PlayerPrefs.GetString ("ObjName") != "Set 16(Clone)") {
			if (p_GameTime > 10)
			{
				if (MoveSpeed < 15)
				{
					p_GameTime = 0;
					MoveSpeed++;
				}
			}  	
		}
		else{
			p_GameTime = 0;
		}

		if (PlayerPrefs.GetInt ("Tutorial") >= 1) 
		{
			PlayerPrefs.SetInt ("tutend", 1);
		}
		SwipeControl ();
		TutorialCanvas.worldCamera = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera>();
		// Until a Block is stayed in, the snap point follows the player, so early turns rotate in
		// place.
		if (ResetColliderPosition == true) 
		{
			ColliderPosition = transform.position;
		}

		#region CheckKeyboardPress

		// A keyboard turn is refused on game over, pause, a pending left prompt or a nonzero
		// swipeplayer pref. Its position snap runs 0.05 s later through ResetPlayerPos, while
		// swipes snap at once.
		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			if (HUD.hud.GameOver == false && HUD.hud.PauseCanvas.activeInHierarchy == false && SwipingLeftBool == false&&PlayerPrefs.GetInt("swipeplayer")==0)
			{

				PlayRotateSound(RightRotateSound);

				Yangle += 90;

				transform.eulerAngles = new Vector3(0, Yangle, 0);

				Invoke ("ResetPlayerPos", 0.05f);

				if (SwipingRightBool == true)
				{
					SwipingRightBool = false;

					CloseTutor();

				}

			}

			// Scoring is checked apart from the turn, so a point is still taken when the turn
			// itself was refused, provided turnscore is armed; clearing it allows one point per
			// layer 10 trigger.
			if (HUD.hud._GameOver_Panel_Activate == false && PlayerPrefs.GetInt ("turnscore") == 1 && PlayerPrefs.GetInt ("swipeplayer") == 0) 
			{
				turnCount++;
				HUD.Score += 1;
				PlayerPrefs.SetInt ("turnscore", 0);
				PlayerPrefs.SetInt ("userscore", HUD.Score);
				_diamondInst_turnCount++;
			}

		}

		if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			// Mirror of the right-arrow branch: a turn of minus 90, locked out while a right
			// prompt is pending.
			if (HUD.hud.GameOver == false && HUD.hud.PauseCanvas.activeInHierarchy == false && SwipingRightBool == false && PlayerPrefs.GetInt ("swipeplayer") == 0)
			{
				
				PlayRotateSound (LeftRotateSound);
				Yangle -= 90;
				transform.eulerAngles = new Vector3 (0, Yangle, 0);

				Invoke ("ResetPlayerPos", 0.05f);


				if (SwipingLeftBool == true)
				{
					SwipingLeftBool = false;

					CloseTutor();

				}

			}

			if (HUD.hud._GameOver_Panel_Activate == false && PlayerPrefs.GetInt ("turnscore") == 1 && PlayerPrefs.GetInt ("swipeplayer") == 0) 
			{
				turnCount++;
				HUD.Score += 1;
				PlayerPrefs.SetInt ("turnscore", 0);
				PlayerPrefs.SetInt ("userscore", HUD.Score);

				_diamondInst_turnCount++;
				Debug.Log ("HUDScore:" + HUD.Score);
				
			}


		}

		#endregion
	}

	/// <summary>
	/// Translates along local forward, so after a turn the player heads the new way. Movement stops
	/// on game over, and GoPanel_Active is cleared once the go panel is hidden.
	/// </summary>
	void PlayerMove(float Speed)
	{   
		WaitTime += Time.deltaTime;
		if (WaitTime > 0)
		{
			if (HUD.hud.GameOver == false)
			{
				transform.Translate(Vector3.forward * Speed * Time.deltaTime);

				if (HUD.hud._goPanel.activeSelf == false) 
				{
					HUD.GoPanel_Active = false;
				}
			}
		}
	}

	/// <summary>
	/// An Audio pref of 1 mutes turn sounds; any other value plays them.
	/// </summary>
	void PlayRotateSound(AudioClip audio)
	{
		if (PlayerPrefs.GetInt("Audio")==1)
		{
			
		}
		else
		{	
			audioSource.PlayOneShot(audio, 1f);
		}
	}


#region swipeMan

	// 
	// Reads a swipe input and sets its properties accordingly
	//
	void SwipeControl ()
	{
		// Check if there is at least one touch 
		if (Input.touchCount > 0)
		{
			// Get the first touch
			Touch t = Input.touches[0];
			// When a touch has first been detected, record the starting position
			if (t.phase == TouchPhase.Began)
			{
				// Only the first touch is read: the start is stored on Began and evaluated on
				// Ended; Moved and Stationary phases are ignored.
				startPos = t.position;
			} 
			// If the touch has just finished, evaluate the swipe
			else if (t.phase == TouchPhase.Ended)
			{

				// The axes are measured separately. From (100,200) to (40,230), distX is 60 and
				// distY is 30, so the swipe is horizontal, and Sign(-60) makes it a left swipe.
				Vector3 swipeVertical = new Vector3(0f, t.position.y, 0f) - new Vector3(0f, startPos.y, 0f);  
				Vector3 swipeHorizontal = new Vector3(t.position.x, 0f, 0f) - new Vector3(startPos.x, 0f, 0f);  
				float distY = swipeVertical.magnitude;  
				float distX = swipeHorizontal.magnitude;
				//////////////////////////////////////  
				//LEFT SWIPE || RIGHT SWIPE  
				//////////////////////////////////////  
				if (distX > minSwipeDistX && distX > distY)
				{  
					float swipeValue = Mathf.Sign(t.position.x - startPos.x);				
					/////////////////////////////////////////////////  
					//RIGHT SWIPE  
					/////////////////////////////////////////////////	
					if (swipeValue > 0)
					{
						// Unlike the keyboard path, this checks GoPanel_Active1 and not
						// swipeplayer, and snaps to ColliderPosition at once, keeping the current
						// height.
						if (HUD.hud.GameOver == false && HUD.hud.PauseCanvas.activeInHierarchy == false && SwipingLeftBool == false && HUD.GoPanel_Active1==false)
						{
							PlayRotateSound (RightRotateSound);
							Yangle += 90;
							transform.eulerAngles = new Vector3 (0, Yangle, 0);
							transform.position = new Vector3 (ColliderPosition.x, transform.position.y, ColliderPosition.z);


							if (SwipingRightBool == true) {
								SwipingRightBool = false;

								CloseTutor ();

							}
						}


						// Besides the point, a swipe turn runs the unlock check and refreshes the
						// leaderboard target for the new score.
						if (HUD.hud._GameOver_Panel_Activate == false && PlayerPrefs.GetInt ("turnscore") == 1) 
						{
							turnCount++;
							HUD.Score += 1;
							PlayerPrefs.SetInt ("turnscore", 0);
							PlayerPrefs.SetInt ("userscore", HUD.Score);

							_diamondInst_turnCount++;
							HUD.hud.SetUnLock ();

							HUD.hud.OtherPlyrInfo = DynamicScoreGetter.Instance.GetNxtHighScorerText (HUD.Score);
							if (HUD.hud.OtherPlyrInfo != null) 
							{	
								// With a target of 50 and a score of 47, this shows 3; when the
								// gap is not positive, the HUD is left as it was.
								ToShowScore = HUD.hud.OtherPlyrInfo.Score - HUD.Score;
								if (ToShowScore > 0) 
								{
									HUD.hud.NextHighScore_Name.text = HUD.hud.OtherPlyrInfo.Name;
									HUD.hud.NextHighScore.text = ToShowScore.ToString ();	
									
									// The icon texture is swapped only when the target's score
									// differs from the stored one, so the same rival's picture is
									// not reassigned on each turn.
									if (HUD.hud.OLD_OtherPlyrInfo_Score != HUD.hud.OtherPlyrInfo.Score) {
										HUD.hud.NextHighScoreUserIcon.enabled = false;
										HUD.hud.NextHighScoreUserIcon.material.mainTexture = HUD.hud.OtherPlyrInfo.PlayerTextur;
										HUD.hud.OLD_OtherPlyrInfo_Score = HUD.hud.OtherPlyrInfo.Score;
										HUD.hud.NextHighScoreUserIcon.enabled = true;
									}
									HUD.hud.OtherPlyrInfo = null;
								}
							} else {
								HUD.hud.NextUserLBDetails (false);	
							}
						}
					}
					/////////////////////////////////////////////////  
					//LEFT SWIPE  
					/////////////////////////////////////////////////	
					else if (swipeValue < 0)
					{
						if (HUD.hud.GameOver == false && HUD.hud.PauseCanvas.activeInHierarchy == false && SwipingRightBool == false && HUD.GoPanel_Active1==false)
						{
							PlayRotateSound (LeftRotateSound);
							Yangle -= 90;
							transform.eulerAngles = new Vector3 (0, Yangle, 0);
							transform.position = new Vector3 (ColliderPosition.x, transform.position.y, ColliderPosition.z);
	
							if (SwipingLeftBool == true) {
								SwipingLeftBool = false;
								
								CloseTutor ();
								
							}
						} 
							

						// Mirror of the right-swipe scoring, with the same leaderboard refresh.
						if (HUD.hud._GameOver_Panel_Activate == false && PlayerPrefs.GetInt ("turnscore") == 1) 
						{
							turnCount++;
							HUD.Score += 1;
							PlayerPrefs.SetInt ("turnscore", 0);
							PlayerPrefs.SetInt ("userscore", HUD.Score);

							_diamondInst_turnCount++;
							HUD.hud.SetUnLock ();
							HUD.hud.OtherPlyrInfo = DynamicScoreGetter.Instance.GetNxtHighScorerText (HUD.Score);
							if (HUD.hud.OtherPlyrInfo != null) 
							{
								ToShowScore = HUD.hud.OtherPlyrInfo.Score - HUD.Score;
								if (ToShowScore > 0) 
								{
									HUD.hud.NextHighScore_Name.text = HUD.hud.OtherPlyrInfo.Name;
									HUD.hud.NextHighScore.text = ToShowScore.ToString ();

									if (HUD.hud.OLD_OtherPlyrInfo_Score != HUD.hud.OtherPlyrInfo.Score) {
										HUD.hud.NextHighScoreUserIcon.enabled = false;
										HUD.hud.NextHighScoreUserIcon.material.mainTexture = HUD.hud.OtherPlyrInfo.PlayerTextur;
										HUD.hud.OLD_OtherPlyrInfo_Score = HUD.hud.OtherPlyrInfo.Score;
										HUD.hud.NextHighScoreUserIcon.enabled = true;
									}
									HUD.hud.OtherPlyrInfo = null;
								}
							} else {
								HUD.hud.NextUserLBDetails (false);	
							}
						}
					}
				}

				//////////////////////////////////////  
				//UP SWIPE || DOWN SWIPE  
				//////////////////////////////////////  
				if (distY > minSwipeDistY && distY > distX)
				{  
					float swipeValue = Mathf.Sign (t.position.y - startPos.y);
					/////////////////////////////////////////////////  
					//UP SWIPE  
					/////////////////////////////////////////////////
					if (swipeValue > 0)
					{
						KHD.FlurryAnalytics.Instance.LogEvent ("Swipe Up");
					}
					/////////////////////////////////////////////////  
					//DOWN SWIPE  
					/////////////////////////////////////////////////	
					else if (swipeValue < 0)
					{
						KHD.FlurryAnalytics.Instance.LogEvent ("Swipe Down");
					}
				}
			}
		}
	}

	//for reset player's position
	void ResetPlayerPos()
	{
		// Called through Invoke after keyboard turns, so it uses ColliderPosition as it stands
		// 0.05 s later.
		transform.position = new Vector3 (ColliderPosition.x, transform.position.y, ColliderPosition.z);
	}
		#endregion

	void OnCollisionEnter(Collision collision)
	{
		#region TutorialReset
		if(collision.gameObject.CompareTag ("resettutorial")) 
		{
			// Leaving the tutorial before 11 prompts are closed resets the count, so all prompts
			// must be done again after the restart.
			if (tutCount < 11) 
			{
				tutCount = 0;
			}
			HUD.hud.RestartButton ();
		}
		#endregion

		// Disabling this component stops Update, and with it movement and input; disabling the
		// speed collider keeps it from firing again.
		if (collision.gameObject.CompareTag("ReduceBallSpeed"))
		{
			MoveSpeed = 1;
			enabled = false;
			GamePlay.gamePlay.SpeedReduceColliderObj.GetComponent<BoxCollider> ().enabled = false;
			HUD.hud._pauseBtn.SetActive (false);
		}

		if (collision.gameObject.CompareTag("GameoverCanvas"))
		{
			GamePlay.gamePlay.Gameover_Canvas_ColliderObj.GetComponent<BoxCollider> ().enabled = false;
			Camera.main.GetComponent<CameraFollow>().enabled = false;
			HUD.hud.ShowCanvas (true, false, false, false, false, true, false);
			HUD.hud._gameoverBuyCoins.text = PlayerPrefs.GetString ("2kdiamonds");

			// The three branches show the larger of CurrentLBScore and HighScore.
			if (PlayerPrefs.GetInt ("CurrentLBScore") > PlayerPrefs.GetInt ("HighScore")) 
			{
				HUD.hud.GameOverHighScoreText.text = " " + PlayerPrefs.GetInt ("CurrentLBScore").ToString();

			} else if (PlayerPrefs.GetInt ("HighScore") > PlayerPrefs.GetInt ("CurrentLBScore")) {
				HUD.hud.GameOverHighScoreText.text = " " + PlayerPrefs.GetInt ("HighScore").ToString();

			}else if (PlayerPrefs.GetInt ("HighScore") == PlayerPrefs.GetInt ("CurrentLBScore")) {
				HUD.hud.GameOverHighScoreText.text = " " +  PlayerPrefs.GetInt ("HighScore").ToString();

			}
		}

		// ShowAdsCount keeps a running count of game overs across sessions.
		if (collision.gameObject.CompareTag("GameOver"))
		{
			// check To save file
			storeClousData = true;
			showAds = PlayerPrefs.GetInt ("ShowAdsCount");
			showAds++;
			PlayerPrefs.SetInt ("ShowAdsCount", showAds);
			GamePlay.gamePlay.GameOverColldierObj.GetComponent<BoxCollider> ().enabled = false;
			// Ads Checking
			if (showAds >= 5 && PlayerPrefs.GetInt ("Ads") == 0) 
			{
				if (Supersonic.Agent.isInterstitialReady ()) 
				{
					SupersonicEvents.onInterstitialCloseEvent += CloseInterstitialAd;
					Supersonic.Agent.showInterstitial();
					PlayerPrefs.SetInt ("ShowAdsCount", 0);
					Supersonic.Agent.loadInterstitial ();
				}
				else 
				{
					Supersonic.Agent.loadInterstitial ();
					PlayerPrefs.SetInt ("ShowAdsCount", 0);
				}
			}
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				PlayService_LeftRight.playerConnected = false;
			}
			// The local showAds keeps its raised value even after the pref is reset, so at 5 a
			// snapshot is made only when ScoreToUnlock is set.
			if (HUD.ScoreToUnlock == true || (showAds <= 4 && PlayService_LeftRight.playerConnected == true )) 
			{
				CloudSave.Instance.CreateNewSnapshot ();
				HUD.ScoreToUnlock = false;
			}
		
			audioSource.clip=GameOverSound;
			if (PlayerPrefs.GetInt ("Audio") == 0)
            {
                // Game over sound plays only when the Audio pref is 0, at volume 2.
                audioSource.PlayOneShot(GameOverSound, 2.0f);
            }
			HUD.hud.gameOver ();
		}
	}

	/// <summary>
	/// Detaches itself, so each subscription handles one close.
	/// </summary>
	void CloseInterstitialAd(){
		SupersonicEvents.onInterstitialCloseEvent -= CloseInterstitialAd;
		HUD.hud.GameOverCanvas.SetActive (true);
	}
		
	void OnTriggerEnter(Collider collider)
	{
		if (collider.gameObject.CompareTag("Block"))
		{
			// This block's position becomes the snap point for later turns.
			ColliderPosition = collider.transform.position;
		}

		if (collider.gameObject.CompareTag("TutorialColliderLeft"))
		{

			// Each prompt sets its direction lock, hides the other prompt and the pause button,
			// then asks ShowTutorial to display itself.
			SwipingLeftBool = true;
			SwiptRightTutor.SetActive (false);
			ShowTutorial (SwipeLeftTutor);
			HUD.hud._pauseBtn.SetActive (false);
		}
		if (collider.gameObject.CompareTag("TutorialColliderRight"))
		{
			SwipingRightBool = true;
			SwipeLeftTutor.SetActive (false);
			ShowTutorial (SwiptRightTutor);
			HUD.hud._pauseBtn.SetActive (false);
		}

		#region Sudden Hiding on swipe.
		// TextureNo 0 to 5 picks which child of the player object to hide, and any other value
		// does nothing; the glow-remove collider is disabled in each handled case.
		if (collider.gameObject.CompareTag ("glowRemove")) 
		{
			switch (PlayerPrefs.GetInt("TextureNo")) 
			{
			case 0://Set-01
				GamePlay.gamePlay.GlowRemoveObj.GetComponent<BoxCollider> ().enabled = false;
				player.playerObj.transform.GetChild (6).transform.GetChild (2).gameObject.SetActive (false);
				break;
			case 1://Set-02
				GamePlay.gamePlay.GlowRemoveObj.GetComponent<BoxCollider> ().enabled = false;
				player.playerObj.transform.GetChild (7).transform.GetChild (1).gameObject.SetActive (false);
				break;
			case 2://Set-03
				GamePlay.gamePlay.GlowRemoveObj.GetComponent<BoxCollider> ().enabled = false;
				player.playerObj.transform.GetChild (8).transform.GetChild (3).gameObject.SetActive (false);
				break;
			case 3://Set-04
				GamePlay.gamePlay.GlowRemoveObj.GetComponent<BoxCollider> ().enabled = false;
				player.playerObj.transform.GetChild (9).transform.GetChild (3).gameObject.SetActive (false);
				break;
			case 4: //Set-05
				GamePlay.gamePlay.GlowRemoveObj.GetComponent<BoxCollider> ().enabled = false;
				player.playerObj.transform.GetChild (10).transform.GetChild (3).gameObject.SetActive (false);
				break;
			case 5: // Set-06
				GamePlay.gamePlay.GlowRemoveObj.GetComponent<BoxCollider> ().enabled = false;
				player.playerObj.transform.GetChild (11).transform.GetChild (1).gameObject.SetActive (false);
				break;
			default:
				break;
			}
		}
		#endregion

		// Any layer 10 trigger arms the next turn for a point.
		if (collider.gameObject.layer == 10) 
		{
			PlayerPrefs.SetInt ("turnscore", 1);
		}
			
	}

	void OnTriggerStay(Collider collider)
	{
		if (collider.gameObject.CompareTag("Block"))
		{
			// The first frame inside a Block stops ColliderPosition from tracking the player.
			ResetColliderPosition = false;
		}
	}

	/// <summary>
	/// The prompt is shown only when the game is not paused or over and the Tutorial pref is below
	/// 1; the caller's direction lock applies even when nothing is shown.
	/// </summary>
	void ShowTutorial(GameObject Canvas)
	{
		if(HUD.hud.PauseCanvas.activeInHierarchy == true || HUD.hud.GameOver == true)
		{
			
		}
		else if (PlayerPrefs.GetInt ("Tutorial") < 1)
		{
			Canvas.SetActive (true);
			HUD.hud.ShowCanvas (true, false, false, false, false, false, false);
		}
	}

	/// <summary>
	/// Restores normal time scale; each visible prompt closed adds one to the tutorial count.
	/// </summary>
	void CloseTutor()
	{
		Time.timeScale = 1;
		if (SwipeLeftTutor.activeInHierarchy == true)
		{
			SwipeLeftTutor.SetActive (false);
			IncreaseTutorCount();

		}
		
		if(SwiptRightTutor.activeInHierarchy == true)
		{
			SwiptRightTutor.SetActive (false);
			IncreaseTutorCount();

		}
		
	}

	/// <summary>
	/// The eleventh closing marks the tutorial done and brings back the pause button.
	/// </summary>
	void IncreaseTutorCount()
	{
		tutCount++;
		if (tutCount >= 11)
		{
			PlayerPrefs.SetInt ("Tutorial", 1);
			PlayerPrefs.SetInt ("tutend", 1);
			HUD.hud._pauseBtn.SetActive (true);
		}
	}

	/// <summary>
	/// Colors the particles on child 11 by turnCount. Bands are tested in order, so shared bounds
	/// such as 50 or 75 take the earlier color; at 120 the count restarts at 0.
	/// </summary>
	void ParticleColor(){
		if (turnCount >= 10 && turnCount <= 24) 
		{
			player.playerObj.transform.GetChild(11).GetComponent<ParticleSystem>().startColor = Color.cyan;
			player.playerObj.transform.GetChild(11).GetChild(0).GetComponent<ParticleSystem>().startColor = Color.cyan;
		} 
		else if(turnCount >= 25 && turnCount <= 50)
		{
			player.playerObj.transform.GetChild(11).GetComponent<ParticleSystem>().startColor = Color.green;
			player.playerObj.transform.GetChild(11).GetChild(0).GetComponent<ParticleSystem>().startColor = Color.green;
		} 
		else if(turnCount >= 50 && turnCount <= 75)
		{
			player.playerObj.transform.GetChild(11).GetComponent<ParticleSystem>().startColor = Color.red;
			player.playerObj.transform.GetChild(11).GetChild(0).GetComponent<ParticleSystem>().startColor = Color.red;
		}
		else if (turnCount >= 75 && turnCount <= 90) 
		{
			player.playerObj.transform.GetChild(11).GetComponent<ParticleSystem>().startColor = Color.yellow;
			player.playerObj.transform.GetChild(11).GetChild(0).GetComponent<ParticleSystem>().startColor = Color.yellow;
		}
		else if (turnCount >= 90 && turnCount <= 120) 
		{
			player.playerObj.transform.GetChild(11).GetComponent<ParticleSystem>().startColor = Color.white;
			player.playerObj.transform.GetChild(11).GetChild(0).GetComponent<ParticleSystem>().startColor = Color.white;
			if(turnCount >= 120)
			{
			turnCount = 0;
			}
		}
	}
}
