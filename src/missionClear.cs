/*
 * An En11-tagged entrant starts the exit camera, animation and walk; 5 seconds later progress is
 * saved, the clear dialogue shown and time paused.
 */
using UnityEngine;

public class missionClear : MonoBehaviour {

	public GameObject exitCam;
	public GameObject exitPlayer;
	public GameObject ClearDialogue;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.transform.gameObject.tag == "En11") {
			Invoke("ExitOver",5f);
			exitPlayer.GetComponent<Animator>().enabled = true;
			exitPlayer.GetComponent<playerFinalExit>().enabled = true;
			exitCam.GetComponent<Animator>().enabled = true;
		}
	}

	void ExitOver()
	{
		// Progress only rises: on scene 4, a stored 2 becomes 3.
		if (PlayerPrefs.GetInt("level",0) <= Application.loadedLevel - 1) {
			PlayerPrefs.SetInt("level",Application.loadedLevel - 1);
		}
		ClearDialogue.SetActive(true);
		// Zero time scale also stops playerFinalExit movement.
		Time.timeScale = 0;
	}

}
