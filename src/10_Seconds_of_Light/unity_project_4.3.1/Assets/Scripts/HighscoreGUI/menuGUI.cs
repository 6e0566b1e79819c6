/*
 * Main menu with Start Game, Level Select, Set Difficulty, Quit and a sound toggle. Start sets
 * currentLevel to 1. Once tutorialLevel has reached 5, Start Game advances currentLevel to 2
 * through nextLevel and loads that build index; until then it loads tutorial1.
 */
using UnityEngine;

public class menuGUI : MonoBehaviour {
	
	public GUISkin skin2D;
	
	private int fontSize = 33;

	// Use this for initialization
	void Start () {
		globalVars.currentLevel = 1;
	}
	
	void OnGUI () {
		GUI.skin = skin2D;
		GUIStyle style = GUI.skin.GetStyle("heading");
		style.fontSize = fontSize*2;
		
		GUIStyle buttonStyle = GUI.skin.GetStyle("Button");
		buttonStyle.fontSize = fontSize;
		
		GUIStyle soundStyle = GUI.skin.GetStyle("sound");
		soundStyle.fontSize = fontSize;
		
		//relative scaling
		var widthPx = Screen.width * .01f;
		var heightPx = Screen.height * .01f;
		
		var buttonWidth = widthPx*30;
		var buttonHeight = fontSize*2;
		var buttonPosLeft = widthPx*40;
		var buttonPosTop = heightPx*30;
		var buttonPosTopDiff = heightPx*15;
		
		GUI.Label(new Rect(0,10, Screen.width, fontSize*4), "10 Seconds of Light", style);
		
		if(GUI.Button(new Rect (buttonPosLeft, buttonPosTop, buttonWidth, buttonHeight), "Start Game", buttonStyle)) {
			// tutorialLevel reaches 5 only after endPlatformTutorial has counted four finished
			// tutorials.
			if(globalVars.tutorialLevel < 5) {
				Application.LoadLevel("tutorial1");
			} else {
				globalVars.nextLevel();
				Application.LoadLevel(globalVars.currentLevel);
			}
		}
		
		if(GUI.Button(new Rect (buttonPosLeft, buttonPosTop+buttonPosTopDiff, buttonWidth, buttonHeight), "Level Select", buttonStyle)) {
			Application.LoadLevel("levelSelect");
		}
		
		if(GUI.Button(new Rect (buttonPosLeft, buttonPosTop+buttonPosTopDiff*2, buttonWidth, buttonHeight), "Set Difficulty", buttonStyle)) {
			Application.LoadLevel("setDifficulty");
		}
		
		if(GUI.Button(new Rect (buttonPosLeft, buttonPosTop+buttonPosTopDiff*3, buttonWidth, buttonHeight), "Quit", buttonStyle)) {
			Application.Quit();
		}
		
		if(globalVars.soundOff == false) {
			// Muting sets AudioListener.volume, the global volume for all audio. soundOff records
			// the state so the next pass draws the other label.
			if(GUI.Button(new Rect (.9f, .9f, buttonWidth, buttonHeight), "Sound is ON", soundStyle)) {
				AudioListener.volume = 0;
				globalVars.soundOff = true;
			}
		}
		else if(globalVars.soundOff == true){
			if(GUI.Button(new Rect (.9f, .9f, buttonWidth, buttonHeight), "Sound is OFF", soundStyle)) {
				AudioListener.volume = 1;
				globalVars.soundOff = false;
			}
		}
		
	}
}
