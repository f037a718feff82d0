/*
 * Sets up a round of the game from saved PlayerPrefs flags and keeps the game-over colliders under
 * the player. Awake publishes the instance through the static gamePlay field. Start fills any
 * unassigned scene references by tag, then either plays a short demo or calls GameStart directly.
 * GameStart removes any demo objects, spawns the player and picks which set prefab to build from
 * the "Restart", "Tutorial" and "ObjName" keys. Update reads the spawned player each frame and
 * moves or toggles the colliders.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour
{
    public GameObject[] SetPatterns;
    public int SetPatternNumber;

    [Header("Tutorial")]
    public GameObject TutorCollider;
    public GameObject TutorialSet;   //First Tutorial Set

    public GameObject PlayerObj;
    [Header("Game Over")]
    public GameObject GameOverColldierObj,SpeedReduceColliderObj,Gameover_Canvas_ColliderObj;

    public GameObject GlowRemoveObj;

    public GameObject ResetGetGame_tutorial;

    /// <summary>
    /// The player in play. Start looks it up by the Player tag, and GameStart then replaces it with
    /// the copy it spawns. Update leaves the colliders alone while it is null.
    /// </summary>
    GameObject PlayerInst;

    GameObject[] Blocks;

    [Header("Demo Game")]
    public GameObject DemoSet;
    public GameObject DemoPlayer;
    public GameObject DemoSetCollider;

    GameObject DemoSetInst, DemoPlayerInst, CollInst;

    /// <summary>
    /// Set in Awake to the most recently awakened instance, so other scripts can reach this
    /// component, for example to call GameStart.
    /// </summary>
    public static GamePlay gamePlay;

    /// <summary>
    /// Records whether the continue branch in GameStart built a set, so its fallback spawns only
    /// when nothing was built.
    /// </summary>
    bool continueSetBuilt;

    /// <summary>
    /// Accumulates scaled seconds since this component began updating; nothing here resets it.
    /// </summary>
    public float GameTime;


    private void Awake()
    {
        gamePlay = this;
    }

    /// <summary>
    /// starts the game
    /// </summary>
    void Start()
    {
        if(!PlayerInst)
        {
            PlayerInst = GameObject.FindGameObjectWithTag("Player");
        }

        if(!GameOverColldierObj)
        {
            GameOverColldierObj = GameObject.FindGameObjectWithTag("GameOver");
        }
        if(!SpeedReduceColliderObj)
        {
            SpeedReduceColliderObj = GameObject.FindGameObjectWithTag("ReduceBallSpeed");
        }
        if(!Gameover_Canvas_ColliderObj)
        {
            Gameover_Canvas_ColliderObj = GameObject.FindGameObjectWithTag("GameoverCanvas");
        }
        if(!GlowRemoveObj)
        {
            GlowRemoveObj = GameObject.FindGameObjectWithTag("glowRemove");
        }

        if(!ResetGetGame_tutorial)
        {
            ResetGetGame_tutorial = GameObject.FindGameObjectWithTag("resettutorial");
        }

        // A Restart value of 0 runs the demo first; any other value goes straight to GameStart.
        if (PlayerPrefs.GetInt("Restart") == 0)
                {
                    DemoGame();
                    // Invoke runs on scaled time, so at the 0.001 time scale this 0.0005 s delay
                    // lasts about half a real second before normal speed returns.
                    Invoke("DemoGameStart", 0.0005f);
                }
                else
                {
                    GameStart();
                }
      
    }

    void DemoGame()
    {
        Time.timeScale = 0.001f;
Vector3 PlayerInstPos = new Vector3(0 , 1.35f , 1);

         DemoSetInst = Instantiate(DemoSet);
CollInst= Instantiate(DemoSetCollider);
DemoPlayerInst = Instantiate(DemoPlayer, PlayerInstPos, Quaternion.identity);

    }

    void DemoGameStart()
    {
        Time.timeScale = 1;
    }

    /// <summary>
    /// Open Gameplay
    /// </summary>
    public void GameStart()
    {
        if(DemoSetInst)
        {
            Destroy(DemoSetInst.gameObject);
        }
        if(DemoPlayerInst)
        {
            Destroy(DemoPlayerInst.gameObject);
        } 
        if(CollInst)
        {
            Destroy(CollInst.gameObject);
        }


        // Integer Random.Range excludes its upper bound, so this picks index 1, 2 or 3 of
        // SetPatterns.
        SetPatternNumber = Random.Range(1, 4);
        Vector3 PlayerInstPos = new Vector3(0 , 1.85f , 1);

        PlayerInst = Instantiate(PlayerObj,PlayerInstPos, Quaternion.identity);

        continueSetBuilt = false;
        // Continue path: rebuild the set whose instance name was saved under ObjName.
        if (PlayerPrefs.GetInt("Restart") == 2 && PlayerPrefs.GetInt("Tutorial") >= 1)//after tut continue
        {
            for (int i = 0; i < SetPatterns.Length; i++)
            {
                // Unity gives spawned copies a "(Clone)" suffix, so a prefab named "Set 12"
                // matches a saved "Set 12(Clone)".
                if (SetPatterns[i].name + "(Clone)" == PlayerPrefs.GetString("ObjName"))
                {
                    // These saved names still rebuild the matched set, but ObjName is overwritten
                    // with "Set 12" first.
                    if (PlayerPrefs.GetString("ObjName") == "Set 13(Clone)" || PlayerPrefs.GetString("ObjName") == "Set 11(Clone)" || PlayerPrefs.GetString("ObjName") == null)
                    {
                        PlayerPrefs.SetString("ObjName" , "Set 12");
                        Instantiate(SetPatterns[i]);
                        continueSetBuilt = true;
                        break;
                    }
                    Instantiate(SetPatterns[i]);
                    continueSetBuilt = true;
                    break;
                }
                else
                {

                    // This runs for each element whose name does not match, so a saved tutorial
                    // name builds TutorialSet at the first element that fails to match.
                    if(PlayerPrefs.GetString("ObjName") == "Set 0 Tutorial(Clone)")
                    {
                            Instantiate(TutorialSet);
                            continueSetBuilt = true;
                            break;
                    }

                    }
                }
            // Fallback when the loop built nothing.
            if (!continueSetBuilt)
            {
                Instantiate(SetPatterns[4]);
            }
        }
        else if (PlayerPrefs.GetInt("Restart") == 2 && PlayerPrefs.GetInt("Tutorial") < 1)   //first tutorial coming
        {
            // Until Tutorial reaches 1, Restart values 0, 1 and 2 all build the tutorial set with
            // its collider; other Restart values spawn only the player.
            Instantiate(TutorialSet);
            Instantiate(TutorCollider);
        }
        else if (PlayerPrefs.GetInt("Restart") == 0 && PlayerPrefs.GetInt("Tutorial") >= 1)
        {
            // Restart 0 and Restart 1 with the tutorial done both build the randomly chosen set
            // and call HUD.hud.NextUserLBDetails(true).
            Instantiate(SetPatterns[SetPatternNumber]);
            HUD.hud.NextUserLBDetails(true);
        }
        else if (PlayerPrefs.GetInt("Restart") == 1 && PlayerPrefs.GetInt("Tutorial") >= 1)    //Normal
        {
            Instantiate(SetPatterns[SetPatternNumber]);
            HUD.hud.NextUserLBDetails(true);
        }
        else if (PlayerPrefs.GetInt("Restart") == 0 && PlayerPrefs.GetInt("Tutorial") < 1)   //first tutorial for new user
        {
            Instantiate(TutorialSet);
            Instantiate(TutorCollider);
        }
        else if (PlayerPrefs.GetInt("Restart") == 1 && PlayerPrefs.GetInt("Tutorial") < 1) //first tutorial continue after win/lose
        {
            Instantiate(TutorialSet);
            Instantiate(TutorCollider);
        }

    }

    /// <summary>
    /// GameOver Triggers
    /// </summary>
    void Update()
    {
        // Runs every frame, including while the demo's slowed time scale shrinks deltaTime.
        GameTime += Time.deltaTime;

// Outside the "Set 16(Clone)" set, and once the tutorial is done, the three game-over colliders
// stay active and follow the player's x and z at fixed heights.
if (PlayerInst != null && PlayerPrefs.GetString("ObjName") != "Set 16(Clone)" && PlayerPrefs.GetInt("Tutorial") >= 1)
        {
            GameOverColldierObj.SetActive(true);
            SpeedReduceColliderObj.SetActive(true);
            Gameover_Canvas_ColliderObj.SetActive(true);

            GameOverColldierObj.transform.position = new Vector3(PlayerInst.transform.position.x , -2.7f , PlayerInst.transform.position.z);
            SpeedReduceColliderObj.transform.position = new Vector3(PlayerInst.transform.position.x , -0.1f , PlayerInst.transform.position.z);
            Gameover_Canvas_ColliderObj.transform.position = new Vector3(PlayerInst.transform.position.x , -2.2f , PlayerInst.transform.position.z);

            GlowRemoveObj.transform.position = new Vector3(PlayerInst.transform.position.x , -0.1f , PlayerInst.transform.position.z);
            ResetGetGame_tutorial.SetActive(false);
        }

        // For that set, the colliders are switched off and only the reset object tracks the
        // player, at a height of -2.1.
        if(PlayerInst != null &&   PlayerPrefs.GetString("ObjName") == "Set 16(Clone)")
        {
        ResetGetGame_tutorial.transform.position = new Vector3(PlayerInst.transform.position.x , -2.1f , PlayerInst.transform.position.z);

            GameOverColldierObj.SetActive(false);
            SpeedReduceColliderObj.SetActive(false);
            Gameover_Canvas_ColliderObj.SetActive(false);

        }

    }
}
