/*
 * Sets up the start of a level. Controls stay off until the player touches this trigger, which
 * resets shared state, shows the first-run hints, stores a respawn point four units above the
 * platform and starts the play timer that Update adds to each frame. Leaving the trigger resets
 * player speed and velocity to their base values, and escape loads the menu.
 */
using UnityEngine;
using System.Collections;

public class startPlatform : MonoBehaviour {
	void Awake()
	{
		globalVars.controlsActive = false;
		globalVars.allowReplay = false;
	}
	// Use this for initialization
	void Start () {
		// Raises levelOpen to one below the current level when it lags behind, for example
		// currentLevel 4 and levelOpen 2 gives 3.
		if (globalVars.levelOpen < globalVars.currentLevel)
		{
			globalVars.levelOpen = globalVars.currentLevel - 1;	
		}
	}

	// start timer on event
	void OnTriggerEnter(Collider hit) 
	{
		if (hit.collider.gameObject.tag == "Player") 
		{
			globalVars.levelRestart = true;
			globalVars.resetAll();
			StartCoroutine(startMessage());
			globalVars.lastSave = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			StartTimer();
			globalVars.controlsActive = true;
		}
	}
	
	// gets triggered when ball leaves start platform
	void OnTriggerExit(Collider hit)
	{
		globalVars.levelRestart = false;
		globalVars.playerSpeed = 5;
		globalVars.playerVelocity = 3;
	}
	
	void Update()
	{
		if (Input.GetKey("escape"))
			Application.LoadLevel("menu");	
		
		levelTimer();
	}

	// Timer: start, run, stop
	void StartTimer()
	{
		globalVars.timerRun = true;
	}
	
	IEnumerator startMessage()
	{
		print ("start message");
		if (globalVars.firstRun == true)
		{
			globalVars.GUImessage = "Hello there, this is quite easy, steer with WASD and reach the end.";
			yield return new WaitForSeconds(2.5f);
			globalVars.GUImessage = "Press mouse button or left ctrl to activate the light...you've got 10 seconds power left.";
			yield return new WaitForSeconds(2.5f);
			globalVars.GUImessage = string.Empty;
		}
	}

	void levelTimer()
	{
		if(globalVars.timerRun == true)
		{
			globalVars.playTime += Time.deltaTime;
		}
	}
}
