/*
 * Holds game-wide state as static fields, so every script reads and writes the same values without
 * needing an instance, and the values persist across scene loads. Menus and goal platforms move
 * through levels via currentLevel and tutorialLevel, while pickups and the HUD share the counters
 * and GUImessage. resetAll restores the per-run values.
 */
using UnityEngine;

public class globalVars : MonoBehaviour {

	
	
	/// <summary>
	/// The difficulty screen sets this to "easy", "normal" or "hard".
	/// </summary>
	public static string difficulty = "normal";
	public static int numLevels = 7;
	public static int currentLevel = 1;
	public static int levelOpen = 1; // currently available
	public static int tutorialLevel = 1;
	public static bool firstRun = true;
	public static bool levelRestart;
	
	//highscore variables
	public static float[] levelTime;
	
	//time trial variables
	public static float lightTimer = 10f;
	public static bool timerRun;
	
	public static float playTime;
	public static bool controlsActive;
	
	public static float playerSpeed = 5.0f;
	
	
	public static float jumpSpeed = 1f;
	public static float playerVelocity = 3f;
	public static bool canJump;
	public static float jumpVelocity = 200f;
	public static int playerJumps = 0;
	public static bool speedBoost;
	public static float speedBoostTime;
	public static bool canShoot;
	public static int playerShots;
	
	// GUI texts
	public static string GUImessage = string.Empty;
	public static bool allowReplay;
	
	public static Vector3 lastSave;
	
	public static bool soundOff;
	
	
	public static int miniMapLevel;
	
	//reset timer and switch levels, keeping time values
	public static void nextLevel() {
		// The counter wraps after the last level: with numLevels 7, a currentLevel of 6 becomes 7
		// and 7 becomes 1.
		if(currentLevel < numLevels) {
		
			currentLevel += 1;
			
		}
		else
		{
			currentLevel = 1;
		}
	}
	
	//hard reset all times for highscore and time trial modes
	public static void resetAll () {
		// Level progress (currentLevel, levelOpen, tutorialLevel, firstRun), difficulty,
		// miniMapLevel, lastSave and soundOff are left untouched.
		lightTimer = 10f;
		timerRun = false;
	
		playTime = 0f;
		
		playerSpeed = 5.0f;
		jumpSpeed = 200f;
		playerVelocity = 3f;
		
		controlsActive=false;
		
		canJump = false;
		playerJumps = 0;
		
		speedBoost = false;
		speedBoostTime = 0f;
		
		canShoot = false;
		playerShots = 0;
		
		GUImessage = string.Empty;
		
		allowReplay = false;
	}
}
