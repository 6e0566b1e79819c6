using UnityEngine;

/// <summary>
/// Level selection screen with a Tutorial button, up to six level buttons gated on
/// globalVars.levelOpen, and a Main Menu button, each loading a scene by name. Level n's button
/// sets currentLevel to n+1 before loading. menuGUI and endPlatform pass that same value to
/// Application.LoadLevel as a build index. The Tutorial button resets tutorialLevel to 1.
/// </summary>
public class levelGUI : MonoBehaviour {
	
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
		
		//relative scaling
		var widthPx = Screen.width * .01f;
		var heightPx = Screen.height * .01f;
		
		// Button size depends only on font size, giving 264 by 66 px at every resolution, while
		// positions scale with the screen.
		var buttonWidth = fontSize*8;
		var buttonHeight = fontSize*2;
		// Levels sit in two rows of three at 20%, 40% and 60% of screen width (buttonPosLeft times
		// .5, 1 and 1.5). The rows are at 45% and 60% of screen height, with Main Menu at 90%.
		var buttonPosLeft = widthPx*40;
		var buttonPosTop = heightPx*30;
		var buttonPosTopDiff = heightPx*15;
		
		GUI.Label(new Rect(0,10, Screen.width, fontSize*4), "10 Seconds of Light | level selection", style);
		
		// tutorial
		if(GUI.Button(new Rect (buttonPosLeft, buttonPosTop, buttonWidth, buttonHeight), "Tutorial", buttonStyle)) {
			globalVars.tutorialLevel = 1;
			Application.LoadLevel("tutorial1");
		}
		
		// levels 1-6
		if(globalVars.levelOpen >= 1) {
			// A level's button is drawn only once levelOpen reaches that level's number, so with
			// the initial levelOpen of 1 only Level 1 shows.
			if(GUI.Button(new Rect (buttonPosLeft*.5f, buttonPosTop+buttonPosTopDiff, buttonWidth, buttonHeight), "Level 1", buttonStyle)) {
				globalVars.currentLevel = 2;
				Application.LoadLevel("level1");
			}
		}
		
		if(globalVars.levelOpen >= 2) {
			if(GUI.Button(new Rect (buttonPosLeft, buttonPosTop+buttonPosTopDiff, buttonWidth, buttonHeight), "Level 2", buttonStyle)) {
				globalVars.currentLevel = 3;
				Application.LoadLevel("level2");
			}
		}
		
		if(globalVars.levelOpen >= 3) {
			if(GUI.Button(new Rect (buttonPosLeft*1.5f, buttonPosTop+buttonPosTopDiff, buttonWidth, buttonHeight), "Level 3", buttonStyle)) {
				globalVars.currentLevel = 4;
				Application.LoadLevel("level3");
			}
		}
		
		if(globalVars.levelOpen >= 4) {
			if(GUI.Button(new Rect (buttonPosLeft*.5f, buttonPosTop+buttonPosTopDiff*2, buttonWidth, buttonHeight), "Level 4", buttonStyle)) {
				globalVars.currentLevel = 5;
				Application.LoadLevel("level4");
			}
		}
		
		if(globalVars.levelOpen >= 5) {
			if(GUI.Button(new Rect (buttonPosLeft, buttonPosTop+buttonPosTopDiff*2, buttonWidth, buttonHeight), "Level 5", buttonStyle)) {
				globalVars.currentLevel = 6;
				Application.LoadLevel("level5");
			}
		}
		
		if(globalVars.levelOpen >= 6) {
			if(GUI.Button(new Rect (buttonPosLeft*1.5f, buttonPosTop+buttonPosTopDiff*2, buttonWidth, buttonHeight), "Level 6", buttonStyle)) {
				globalVars.currentLevel = 7;
				Application.LoadLevel("level6");
			}
		}
		
		if(GUI.Button(new Rect(buttonPosLeft, buttonPosTop+buttonPosTopDiff*4, buttonWidth, buttonHeight), "Main Menu", buttonStyle)) {
			Application.LoadLevel("menu");
		}
		
	}
}
