/*
 * Plays a timed intro: after 22 seconds the helicopter shot starts, then 20 seconds later intro
 * objects are hidden, the UI is shown and this manager is removed.
 */
using UnityEngine;

public class gameManager : MonoBehaviour {

	public GameObject UI;
	public GameObject Heli;
	public GameObject IntroCam;
	public GameObject SkipBtn;
	// Use this for initialization
	void Start () {
		Invoke ("introHeli", 22f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void introHeli()
	{
		Heli.SetActive (true);
		// Layer -1 and normalized time 0 restart the clip from its beginning.
		IntroCam.GetComponent<Animator>().Play("introCamHeli", -1, 0f);
		Invoke ("GameStart",20f);
	}

	public void GameStart()
	{
		SkipBtn.SetActive (false);
		UI.SetActive (true);
		Heli.SetActive (false);
		IntroCam.SetActive (false);
		Destroy (gameObject);
	}
}
