/*
 * Sends any Player-tagged collider that enters back to globalVars.lastSave.
 */
using UnityEngine;

public class falloutZone : MonoBehaviour {
	void OnTriggerEnter(Collider hit) {
	  	// if ball touches platform
	  	if(hit.collider.gameObject.tag == "Player") {
	  		print("player fell");
	  		hit.transform.position = globalVars.lastSave;
	  	}
	}
}
