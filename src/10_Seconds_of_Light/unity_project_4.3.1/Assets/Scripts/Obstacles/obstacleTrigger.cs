using UnityEngine;

public class obstacleTrigger : MonoBehaviour {
	void OnTriggerEnter(Collider hit) {
	  	// if bullet hits obstacles
	  	if(hit.collider.gameObject.tag == "bullet") {
	  		// delete obstacles
			Destroy(hit.gameObject);
			// Both bullet and obstacle are destroyed, so each shot clears one obstacle.
			Destroy(this.gameObject);
	  	}
	}
}
