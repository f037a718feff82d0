/*
 * Spawns the next track set when the player enters this one, then destroys this set after a delay.
 * Start picks a set index from a range that depends on GamePlay.gamePlay.GameTime and a random
 * spawn point. The player's trigger entry sets State to 1, and the next Update instantiates the
 * chosen set once.
 */
using UnityEngine;

public class RandomSetGen : MonoBehaviour {
	//Random Set Generation
	int MaxRandNumber = 3;
	public GameObject[] Set;
	int SetNumber;
	
	public GameObject[] Position;
	int PositionNumber;
	
	int State;
	
	GameObject[] ChildObj;
	
	float x;
	float y;
	float z;

	int miniSetRange;

	int maxSetRange;

	Vector3 coinPos;

	public static RandomSetGen Instance;

	void Start()
	{
		Instance = this;
		// Above 60 the widest range is used; below that the chain picks one. In the 10 to 20 and
		// 20 to 30 ranges the minimum stays at the field's previous value.
		if (GamePlay.gamePlay.GameTime > 60) {
			miniSetRange = 3;
			maxSetRange = 14;

		}

		else if (GamePlay.gamePlay.GameTime > 50) {
			miniSetRange = 10;
			maxSetRange = 13;
		} else if (GamePlay.gamePlay.GameTime > 40) {
			miniSetRange = 5;
			maxSetRange = 10;
		} else if (GamePlay.gamePlay.GameTime > 30) {
			miniSetRange = 5;
			maxSetRange = 8;
		} else if (GamePlay.gamePlay.GameTime > 20) {
			maxSetRange = 5;
		} else if (GamePlay.gamePlay.GameTime > 10) {
			maxSetRange = 3;
		} else {
			miniSetRange = 1;
			maxSetRange = 6;
		}

		// Random.Range with ints excludes the maximum: GameTime 45 gives an index from 5 to 9, so
		// Set needs at least maxSetRange elements.
		SetNumber = Random.Range (miniSetRange, maxSetRange);
		PositionNumber = Random.Range (0, Position.Length);
		
		ChildObj = new GameObject[transform.childCount];
		
		for (int i = 0; i < transform.childCount; i++)
		{
			ChildObj[i] = transform.GetChild(i).gameObject;
		}
		
		int RandomObj = Random.Range(2, ChildObj.Length - 2);
	}


	void Update()
	{
		switch (State)
		{
		case 0:
			break;
		case 1:
			// Resetting State right after spawning limits each trigger entry to one instance.
			GameObject setInst = Instantiate(Set[SetNumber], Position[PositionNumber].transform.position,Position[PositionNumber].transform.rotation);
			setInst.SetActive(true);
			State = 0;
			break;
		case 2:

			{
				State = 0;
			}
			break;
		
		}
	}
	

	void OnTriggerEnter(Collider collider)
	{
		if (collider.gameObject.CompareTag("Player"))
		{
			// The name is copied onto the player's shared marker object and into the ObjName pref,
			// which Player reads to freeze speed steps.
			Player.player.CurrentlyRunningObjName.name = gameObject.name;
			PlayerPrefs.SetString ("ObjName", gameObject.name);
			State = 1;

			// The set named "Set 16(Clone)" lives 45 seconds; any other lives 20.
			if (PlayerPrefs.GetString ("ObjName") == "Set 16(Clone)") {
				Destroy (this.gameObject, 45f);
			} else {
				Destroy (this.gameObject, 20f);
			}
		
		}
	}
}
