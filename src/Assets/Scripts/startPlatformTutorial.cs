/*
 * Starts a tutorial level. Controls are disabled on Awake and enabled when the player enters the
 * trigger, after shared state is reset, a respawn point is stored and the play timer is started.
 * The startMessage coroutine picks a hint sequence by tutorialLevel. Leaving the trigger only
 * clears levelRestart, so speed and velocity values are left unchanged.
 */
using UnityEngine;
using System.Collections;

public class startPlatformTutorial : MonoBehaviour {
	void Awake()
	{
		globalVars.controlsActive = false;
		globalVars.allowReplay = false;
	}
	// Use this for initialization
	void Start () {
		// Raises levelOpen to one below currentLevel when it is lower, and never lowers it.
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
			// The respawn point sits four units above the platform centre, so a platform at y 1
			// gives a respawn height of 5.
			globalVars.lastSave = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			StartTimer();
			globalVars.controlsActive = true;
		}
	}
	
	// gets triggered when ball leaves start platform
	void OnTriggerExit(Collider hit)
	{
		globalVars.levelRestart = false;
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
		// A tutorialLevel outside 1 to 4 shows no message, and the coroutine ends at once.
		if (globalVars.tutorialLevel == 1)
		{
			globalVars.GUImessage = "Hello there, this is quite easy, steer with WASD or the ARROW pad and reach the end.";
			yield return new WaitForSeconds(5f);
			globalVars.GUImessage = string.Empty;
		}
		else if (globalVars.tutorialLevel == 2)
		{
			globalVars.GUImessage = "Now here's the deal: these levels are dark and you can activate your light by pressing MOUSE 1 or CTRL.";
			yield return new WaitForSeconds(5f);
			globalVars.GUImessage = "You've only got 10 seconds of light power, though. It's indicated by the leftmost countdown.";
			yield return new WaitForSeconds(5f);
			globalVars.GUImessage = string.Empty;
		}
		else if (globalVars.tutorialLevel == 3)
		{
			globalVars.GUImessage = "Yellow platforms are speed boosts. Blue platforms charge up your jump energy. Jump with SPACE.";
			yield return new WaitForSeconds(5f);
			globalVars.GUImessage = "Jumping is a bit buggy, though. Sorry!.";
			yield return new WaitForSeconds(4f);
			globalVars.GUImessage = string.Empty;
		}
		else if (globalVars.tutorialLevel == 4)
		{
			globalVars.GUImessage = "Green platforms charge up your gun power. Destroy obstacles in your way with MOUSE 2, LEFT ALT or ENTER.";
			yield return new WaitForSeconds(5f);
			globalVars.GUImessage = string.Empty;
		}
	}

	void levelTimer()
	{
		if(globalVars.timerRun == true)
		{
			// Adds the frame time on every Update while timerRun is set, and nothing in this class
			// stops it.
			globalVars.playTime += Time.deltaTime;
		}
	}
}
