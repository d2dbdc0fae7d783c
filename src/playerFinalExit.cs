using UnityEngine;

public class playerFinalExit : MonoBehaviour {

	public GameObject target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Steps 0.05 units per frame toward target; paused while timeScale is zero.
		if (Time.timeScale > 0) {
			transform.position = Vector3.MoveTowards (transform.position, target.transform.position, 0.05f);
		}
	}
}
