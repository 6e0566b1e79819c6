/*
 * Difficulty selection screen with three buttons that set globalVars.difficulty and miniMapLevel.
 * A marker box highlights the column of the current difficulty, a description sits under each
 * button, and a last button loads the menu scene. Only Kids mode sets miniMapLevel to 2, which
 * makes miniMapCamera stay active and minimapLayerSwitch move objects onto the MiniMap layer. The
 * other two modes set it to 0, which turns the minimap camera off.
 */
using UnityEngine;

public class difficultyGUI : MonoBehaviour {
	
	public GUISkin skin2D;
	
	private int fontSize = 32;

	// Use this for initialization
	void Start () {
		// Resets the level counter whenever this screen opens.
		globalVars.currentLevel = 1;
	}
	
	void OnGUI () {
		GUI.skin = skin2D;
		GUIStyle style = GUI.skin.GetStyle("heading");
		style.fontSize = fontSize*2;
		
		GUIStyle buttonStyle = GUI.skin.GetStyle("Button");
		buttonStyle.fontSize = fontSize;
		
		GUIStyle descStyle = GUI.skin.GetStyle("descText");
		// This uses integer arithmetic: 32*10/15 = 320/15 = 21.
		descStyle.fontSize = fontSize*10/15;
		
		//relative scaling
		var elementWidthPx = Screen.width * .01f;
		var elementHeightPx = Screen.height *.01f;
		
		// On a 1000 px wide screen the buttons are 250 px wide and the three columns start at 75,
		// 375 and 675 px, with a 50 px gap between them.
		var buttonWidth = elementWidthPx*25;
		var buttonHeight = fontSize*2.5f;
		var buttonPosLeft = elementWidthPx*7.5f;
		var buttonPosTop = elementHeightPx*20f;
		var buttonPosTopDiff = elementHeightPx*20f;
		var descOffset = elementWidthPx*5;
		
		// Any difficulty string other than the three checked leaves the marker on the middle
		// column.
		var boxPos = buttonPosLeft+buttonWidth+descOffset;
		if(globalVars.difficulty == "easy") {
			boxPos = buttonPosLeft;
		}
		if(globalVars.difficulty == "normal") {
			boxPos = buttonPosLeft+buttonWidth+descOffset;
		}
		if(globalVars.difficulty == "hard") {
			boxPos = buttonPosLeft+buttonWidth*2+descOffset*2;
		}
		
		// The marker box is drawn before the buttons so they draw over it, and its 10 px of extra
		// height shows below the selected button.
		GUI.Label(new Rect(0,10, Screen.width, fontSize*4), "10 Seconds of Light | difficulty selection", style);
		
		// draw a box around the buttons to show current difficulty
		GUI.Box(new Rect(boxPos,buttonPosTop+buttonPosTopDiff, buttonWidth, buttonHeight+10), string.Empty, "markerBox");
		
		// draw the buttons
		if(GUI.Button(new Rect(buttonPosLeft,buttonPosTop+buttonPosTopDiff, buttonWidth, buttonHeight), "Kids mode", buttonStyle)) {
			globalVars.difficulty = "easy";
			globalVars.miniMapLevel = 2;
		}
		
		if(GUI.Button(new Rect(buttonPosLeft+buttonWidth+descOffset,buttonPosTop+buttonPosTopDiff, buttonWidth, buttonHeight), "Normal mode", buttonStyle)) {
			globalVars.difficulty = "normal";
			globalVars.miniMapLevel = 0;
		}
		
		if(GUI.Button(new Rect(buttonPosLeft+buttonWidth*2+descOffset*2,buttonPosTop+buttonPosTopDiff, buttonWidth, buttonHeight), "Frustrating mode", buttonStyle)) {
			globalVars.difficulty = "hard";
			globalVars.miniMapLevel = 0;
		}
		
		
		// draw the descriptions
		
		GUI.Label (new Rect(buttonPosLeft,buttonPosTop+buttonPosTopDiff*2, buttonWidth, buttonHeight*2), "Really easy mode with a minimap. You can basically play without using any light in this mode.", descStyle);
		GUI.Label (new Rect(buttonPosLeft+buttonWidth+descOffset,buttonPosTop+buttonPosTopDiff*2, buttonWidth, buttonHeight*2), "Normal mode. Challenging but not easy. Recommended for most players.", descStyle);
		GUI.Label (new Rect(buttonPosLeft+buttonWidth*2+descOffset*2,buttonPosTop+buttonPosTopDiff*2, buttonWidth, buttonHeight*2), "Hard mode with sensitive physics controls. Use if normal mode is too easy for you and you like to curse a lot.", descStyle);
		
		
		
		// return to main menu button
		if(GUI.Button(new Rect (buttonPosLeft,Screen.height*.85f, buttonWidth, buttonHeight), "Main Menu", buttonStyle)) {
			Application.LoadLevel("menu");
		}
	}
}
