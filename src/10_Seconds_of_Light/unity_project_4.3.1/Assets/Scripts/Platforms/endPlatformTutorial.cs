/*
 * Tutorial goal platform. Like the level goal, it stops the timer, disables controls, saves a
 * respawn point and pulls the player to its centre, but it advances tutorialLevel instead of
 * currentLevel. After a short message it loads the next tutorial scene by name, or level1 once
 * tutorialLevel reaches 5. That load happens after 1 s or on Return.
 */
using UnityEngine;
using System.Collections;

public class endPlatformTutorial : MonoBehaviour {
	
	public GameObject endSpotlight;
	
	private bool moveToCenterNow;
	private GameObject playerMove;
	
	
	// Use this for initialization
	void Start () {
		moveToCenterNow = false;
	}
	
	
	
	
	void OnTriggerEnter(Collider hit) {
	  	// if ball touches platform
	  	if(hit.collider.gameObject.tag == "Player") {
	  		
	  		print("level solved!");
	  		
	  		globalVars.lastSave = new Vector3(transform.position.x, transform.position.y+4, transform.position.z);
	  		
	  		StopTimer();
	  		globalVars.controlsActive=false;
    		
    		//push player back to center
    		moveToCenterNow = true;
    		playerMove = hit.gameObject;

    		// endMessage runs to its first yield before the increment below, so its text matches
    		// the tutorial just finished. For example, finishing tutorial 4 shows the last
    		// message, then tutorialLevel becomes 5 and the load goes to level1.
    		StartCoroutine(endMessage());
    		
    		if(globalVars.firstRun) {
    			globalVars.firstRun = false;
    		}
    		
    		globalVars.tutorialLevel += 1;
    		print("next level: "+globalVars.currentLevel);
    		
    		
	   	}
	}
	
	void OnTriggerStay() {
		// turning endspotlight on on trigger stay, so it turns on after the first light puff.
		endSpotlight.light.enabled = true;
	}
	
	void Update() {
  		if(globalVars.allowReplay && Input.GetKeyDown("return")) {
  			if(globalVars.tutorialLevel == 5) {
  				// When currentLevel is 1, nextLevel moves it to 2, the same value levelGUI sets
  				// for Level 1.
  				globalVars.nextLevel();
  				Application.LoadLevel("level1");
  			} else {
  				// Scene names are built from the counter, so a tutorialLevel of 3 loads
  				// "tutorial3".
  				Application.LoadLevel("tutorial"+globalVars.tutorialLevel);
  			}
  		}
  		
  		if(moveToCenterNow) {
  			moveToCenter(playerMove);
  		}
  		
  	}
  	
  	void StopTimer() {
  		globalVars.timerRun = false;
  	}
  	
  	// handle end message with coroutine
	IEnumerator endMessage() {
		if(globalVars.tutorialLevel == 1) {
			globalVars.GUImessage = "See? That was easy.";
		}
		
		if(globalVars.tutorialLevel == 2) {
			globalVars.GUImessage = "Well done!";
		}
		
		if(globalVars.tutorialLevel == 3) {
			globalVars.GUImessage = "You made it!";
		}
		
		if(globalVars.tutorialLevel == 4) {
			globalVars.GUImessage = "Now you're ready to play the real game...";
		}
		
		globalVars.allowReplay = true;
		
		yield return new WaitForSeconds(1.0f);
		
		if(globalVars.tutorialLevel == 5) {
			globalVars.nextLevel();
			Application.LoadLevel("level1");
		} else {
			Application.LoadLevel("tutorial"+globalVars.tutorialLevel);
		}
	}
  	
  	//Move player gameobject back to center
  	void moveToCenter(GameObject target) {
    	Vector3 targetpos = new Vector3(transform.position.x,
    						   target.transform.position.y,
    						   transform.position.z);
    	// The pull works as on the level goal: speed shrinks with distance, so the step slows as
    	// the player nears the centre.
    	float speed = Vector3.Distance(target.transform.position, targetpos) * 0.5f;
 
    	if (target.transform.position.x!=targetpos.x || target.transform.position.z!=targetpos.z)
      		target.transform.position = Vector3.Lerp(target.transform.position, targetpos, Time.deltaTime*speed);
      			
	}
}
