/*
 * On level 3, starts the gate's Animator when the first trigger entry comes from the player or an
 * NPC.
 */
using UnityEngine;

public class gateOperner : MonoBehaviour {

	public GameObject gate;
	public AudioClip doorOpenClose;
	private Animator anim;
	private int triggerCount;
	// Use this for initialization
	void Start () {
		anim = gate.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if (Application.loadedLevel == 3) {
			// Only the first entry is checked; later entries never open the gate, whatever their
			// tag.
			triggerCount++;
			if (triggerCount==1) {
			if (col.gameObject.tag == "Player" || col.gameObject.tag == "NPCs") {
				anim.enabled = true;
			    }
		     }
		}
	}
}
