using UnityEngine;

public class level3Over : MonoBehaviour {

	public GameObject ExitOver;
	public GameObject UI;
	private int clearState;
	// Use this for initialization
	void Start () {
		clearState = 0;
	}
	
	// Update is called once per frame
	void Update () {

		// Once SoldNums reaches zero, the exit screen replaces the game UI after two seconds.
		if (FPSPlayer.SoldNums==0 && clearState==0) {
			Invoke("ClearExit",2f);
		}
	}

	void ClearExit()
	{
		clearState = 1;
		ExitOver.SetActive (true);
		UI.SetActive (false);
	}
}
