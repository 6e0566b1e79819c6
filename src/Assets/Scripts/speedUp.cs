/*
 * Doubles the player's force and velocity settings when the player enters this trigger, then
 * halves them back once a three-second countdown, run from Update, reaches zero. The shared
 * speedBoost flag blocks a second pickup while a boost is active, so the values are never doubled
 * twice.
 */
using UnityEngine;
using System.Collections;

public class speedUp : MonoBehaviour 
{
	private bool countdownRun;

	void OnTriggerEnter(Collider hit) 
	{
		// Example: playerSpeed 5 becomes 10 here and returns to 5 when the countdown ends.
		if (hit.collider.gameObject.tag == "Player" && globalVars.speedBoost == false) 
		{
			print ("speed boost!");
			StartCountdown(3);
			globalVars.speedBoost = true;
			globalVars.playerSpeed *= 2;
			globalVars.playerVelocity *= 2;
			StartCoroutine(speedMessage());
		}
	}

	void OnTriggerExit(Collider hit)
	{
		if(hit.collider.gameObject.tag == "Player")
		{
			print("countdown active");
		}
	}

	void Update()
	{
		Countdown();
	}

	void StartCountdown(float time)
	{
		countdownRun = true;
		globalVars.speedBoostTime = time;
	}

	void Countdown()
	{
		if(countdownRun == true)
		{
			globalVars.speedBoostTime -= Time.deltaTime;
			if(globalVars.speedBoostTime <= 0)
			{
				globalVars.playerSpeed *= 0.5f;
				globalVars.playerVelocity *= 0.5f;
				globalVars.speedBoost = false;

				print ("speed normal");
				countdownRun = false;
			}
		}
	}
	
	IEnumerator speedMessage()
	{
		if(globalVars.firstRun == true)
		{
			globalVars.GUImessage = "Yellow platforms speed you up for a limited time.";
		}
		else 
			globalVars.GUImessage = "speed boost!";

		yield return new WaitForSeconds(2f);
		globalVars.GUImessage = string.Empty;
	}
}
