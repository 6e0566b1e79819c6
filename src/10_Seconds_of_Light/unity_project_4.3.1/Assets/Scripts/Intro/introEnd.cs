/*
 * Loads the menu scene when a Player-tagged collider enters this trigger or when Return is
 * pressed.
 */
using UnityEngine;

public class introEnd : MonoBehaviour {
	void OnTriggerEnter(Collider hit) {
	  	// if ball touches platform
	  	if(hit.collider.gameObject.tag == "Player") {
	  		Application.LoadLevel("menu");
	  	}
	  }
	  
	  	  void Update() {
  		if(Input.GetKeyDown("return")) {
  			Application.LoadLevel("menu");
  		}
  	}
}
