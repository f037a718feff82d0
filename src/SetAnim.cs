/*
 * Drops a group's children into place one after another. Start lifts every child to height
 * OffsetPostion, then a coroutine moves each one, in child order, straight down to y = 0 at Speed
 * units per second before starting the next. With CanStep set, the first three children stay
 * raised.
 */
using UnityEngine;
using System.Collections;

public class SetAnim : MonoBehaviour
{

	GameObject[] SetObj;
	public float Speed, OffsetPostion;
	public bool CanStep;

	// Use this for initialization
	void Start ()
	{
		if (!CanStep) {
			SetObj = new GameObject[transform.childCount];

			for (int i = 0; i < transform.childCount; i++) {
				SetObj [i] = transform.GetChild (i).gameObject;
				SetObj [i].transform.position = new Vector3 (SetObj [i].transform.position.x, OffsetPostion, SetObj [i].transform.position.z);
			}
			StartCoroutine (Anim ());
		}
		if (CanStep) {
			SetObj = new GameObject[transform.childCount];

			for (int i = 0; i < transform.childCount; i++) {
				SetObj [i] = transform.GetChild (i).gameObject;
				SetObj [i].transform.position = new Vector3 (SetObj [i].transform.position.x, OffsetPostion, SetObj [i].transform.position.z);
			}
			StartCoroutine (CanStepAnim ());
		}
	}
	IEnumerator Anim ()
	{
		for (int i = 0; i < transform.childCount; i++) {
			// MoveTowards lands exactly on its target, so this exact comparison with 0 does end
			// the loop.
			while (SetObj [i].transform.position.y != 0) {
				SetObj [i].transform.position = Vector3.MoveTowards (SetObj [i].transform.position, new Vector3 (SetObj [i].transform.position.x, 0, SetObj [i].transform.position.z), Speed * Time.deltaTime);
				yield return null;
			}
		}
		yield return new WaitForSeconds (1f);
	}

	IEnumerator CanStepAnim ()
	{
		for (int i = 0; i < transform.childCount; i++) {
			// The i > 2 test skips children 0 to 2 entirely, so they keep height OffsetPostion.
			while (SetObj [i].transform.position.y != 0 && i > 2) {
				SetObj [i].transform.position = Vector3.MoveTowards (SetObj [i].transform.position, new Vector3 (SetObj [i].transform.position.x, 0, SetObj [i].transform.position.z), Speed * Time.deltaTime);
				yield return null;
			}
		}
		yield return new WaitForSeconds (1f);
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
