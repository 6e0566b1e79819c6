/*
 * Level goal platform that reacts when a Player-tagged collider enters. It stops the timer,
 * disables controls, starts the end beam, saves a respawn point 4 units above itself, advances
 * currentLevel and types out a "level solved" message. The next build index loads after the
 * coroutine's waits or at once on Return. Meanwhile Update pulls the player toward the platform's
 * centre each frame.
 */
using UnityEngine;
using System.Collections;

public class endPlatform : MonoBehaviour {
	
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
	  		endTransport.particlesActive = true;
	  		
	  		globalVars.lastSave = new Vector3(transform.position.x, transform.position.y+4, transform.position.z);
	  		
	  		StopTimer();
	  		globalVars.controlsActive=false;
    		
    		//push player back to center
    		moveToCenterNow = true;
    		playerMove = hit.gameObject;

    		// StartCoroutine runs endMessage up to its first yield right away, so GUImessage and
    		// allowReplay are set before nextLevel below. The later load then uses the advanced
    		// currentLevel.
    		StartCoroutine(endMessage());
    		
    		if(globalVars.firstRun) {
    			globalVars.firstRun = false;
    		}
    		
    		globalVars.nextLevel();
    		print("next level: "+globalVars.currentLevel);
    		
    		
	   	}
	}
	
	void OnTriggerStay() {
		// turning endspotlight on on trigger stay, so it turns on after the first light puff.
		endSpotlight.light.enabled = true;
	}
	
	void Update() {
  		if(globalVars.allowReplay && Input.GetKeyDown("return")) {
  			Application.LoadLevel(globalVars.currentLevel);
  		}
  		
  		if(moveToCenterNow) {
  			moveToCenter(playerMove);
  		}
  		
  	}
  	
  	void StopTimer() {
  		globalVars.timerRun = false;
  	}
  	
  	// handle end message with coroutine
  	//slow moving text simulation with coroutine
	IEnumerator endMessage() {
		//"typewriter" effect
		globalVars.GUImessage = "level solved";
		globalVars.allowReplay = true;
		yield return new WaitForSeconds(.3f);
		globalVars.GUImessage = "level solved . ";
		yield return new WaitForSeconds(.3f);
		globalVars.GUImessage = "level solved . .";
		yield return new WaitForSeconds(.3f);
		globalVars.GUImessage = "level solved . . .";
		yield return new WaitForSeconds(.3f);
		globalVars.GUImessage = "level solved . . . transferring to next level, please stand by ...";
		// The waits add up to 0.3*4 + 2.5 = 3.7 s before the load.
		yield return new WaitForSeconds(2.5f);
		
		Application.LoadLevel(globalVars.currentLevel);
	}
  	
  	//Move player gameobject back to center
  	void moveToCenter(GameObject target) {
    	Vector3 targetpos = new Vector3(transform.position.x,
    						   target.transform.position.y,
    						   transform.position.z);
    	// Each frame the player moves deltaTime*speed of the remaining gap. At 2 units away and
    	// 0.02 s per frame, speed is 1 and the step is 2%, so the pull slows sharply near the
    	// centre. y is kept, so only horizontal position changes.
    	float speed = Vector3.Distance(target.transform.position, targetpos) * 0.5f;
 
    	if (target.transform.position.x!=targetpos.x || target.transform.position.z!=targetpos.z)
      		target.transform.position = Vector3.Lerp(target.transform.position, targetpos, Time.deltaTime*speed);
      			
	}
}
