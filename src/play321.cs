using UnityEngine;

public class play321 : MonoBehaviour {

	
	private float _timer321 ;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Setting the time scale back to 1 resumes time-driven movement.
	/// </summary>
	public void GameStart()
	{
		Time.timeScale = 1;
		HUD.hud._pauseBtn.GetComponent<UnityEngine.UI.Button> ().enabled = true;
		HUD.hud._goPanel.SetActive (false);
	}
}
