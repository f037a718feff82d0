/*
 * Carries step data only: a hidden child list and state, plus StepUp and StepDown flags.
 */
using UnityEngine;

public class StepAnim : MonoBehaviour
{
	[HideInInspector]
	public GameObject[] ChildObj;

	[HideInInspector]
	public int Animstate;
	public bool StepUp;
	public bool StepDown;



	// Use this for initialization
	void Awake ()
	{  
		
	}  


	
}
