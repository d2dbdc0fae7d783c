using UnityEngine;

public class towerPatrol : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Toggling the AI off and on reruns its OnDisable and OnEnable at start.
		GetComponent<AI> ().enabled = false;
		GetComponent<AI>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
