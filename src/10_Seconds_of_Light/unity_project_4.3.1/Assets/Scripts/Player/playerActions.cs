using UnityEngine;

public class playerActions : MonoBehaviour {
	
	public GameObject mainLight;

	private bool countdownRun;
	
	void Start() {
		// initialize timer
		StartCountdown(globalVars.lightTimer);
		// StartCountdown sets countdownRun to true, so it is cleared here; light then drains only
		// while Light is held.
		countdownRun = false;
	}
	
	
	void FixedUpdate() {
	} 
	
	void Update() {
		//COUNTDOWN
		Countdown();
		
		// Once lightTimer reaches zero, Light input is ignored and the light stays off.
		if(globalVars.lightTimer <= 0f) {
			//game over
			mainLight.light.enabled = false;
		}
		
		else if(globalVars.lightTimer > 0) {
			
				if(Input.GetButtonDown("Light")) {
					mainLight.light.enabled = true;
					countdownRun = true;
				}
				if(Input.GetButtonUp("Light")) {
					countdownRun = false;
					mainLight.light.enabled = false;
				}
			
		}
	}
	
	
	
	// Countdown called when light flash is needed.
	void StartCountdown(float time)
	{
		// change countdown variable and set new timer
		countdownRun = true;
		globalVars.lightTimer = time;
	}
	
	// Works like a timer where StartCountdown() sets value of timer.
	// Counts down to zero and stops. Perform
	// action after calling, NOT on OnGUI().
	void Countdown()
	{
		// only subtract time when countdown is true
		if(countdownRun == true)
		{
			// decrease time. Deltatime comes in seconds.
			globalVars.lightTimer -= Time.deltaTime;
			if( globalVars.lightTimer <= 0f )
			{
				// action done, stop timer
				countdownRun = false;
			}
		}
	}
}
