/*
 * Widens the assigned soldier's attack, listen and shoot ranges when the player arrives: a trigger
 * entry sets them to 75, a physical collision sets them to 175.
 */
using UnityEngine;

public class soldierTrig : MonoBehaviour {

	public GameObject soldTrig;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") {
			print (col.gameObject.tag + "Entered");
			// Skipped when no soldier is assigned or it has been destroyed.
			if (soldTrig) {
				soldTrig.GetComponent<AI> ().attackRange = 75;
				soldTrig.GetComponent<AI> ().listenRange = 75;
				soldTrig.GetComponent<AI> ().shootRange = 75;
			}
		}
	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "Player") {
			print (col.gameObject.tag + "Entered");
			if (soldTrig) {
				soldTrig.GetComponent<AI> ().attackRange = 175;
				soldTrig.GetComponent<AI> ().listenRange = 175;
				soldTrig.GetComponent<AI> ().shootRange = 175;
			}
			// Disabling this box collider stops its later collision callbacks, so the 175 ranges
			// apply once.
			gameObject.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
