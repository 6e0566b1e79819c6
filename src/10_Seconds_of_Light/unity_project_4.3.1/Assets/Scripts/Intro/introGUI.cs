/*
 * Draws the intro screen on each OnGUI pass: a heading and a paragraph of intro text, with
 * introEnd handling the move to the menu. Start resets currentLevel to 1.
 */
using UnityEngine;

public class introGUI : MonoBehaviour {
	
	public GUISkin skin2D;
	
	private int fontSize = 33;
	private string introText = "10 Seconds of light plunges you into a series of dark labyrinths in unimaginable heights. With only 10 seconds of light power you must navigate these labyrinths to reach the end platform. Pick up speed boosts, jump power and ammo energy to shoot your way through obstacles. But most of all: don't panic! Unless you run out of light. Press enter whenever you're ready.";
	
	// Use this for initialization
	void Start () {
		globalVars.currentLevel = 1;
	}
	
	void OnGUI () {
		GUI.skin = skin2D;
		GUIStyle style = GUI.skin.GetStyle("heading");
		style.fontSize = fontSize*2;
		
		GUIStyle textStyle = GUI.skin.GetStyle("Label");
		textStyle.fontSize = fontSize;
		
		//relative scaling
		var widthPx = Screen.width * .01f;
		
		// This is a left margin of 5% of screen width. The text box spans 90% of the width and 90%
		// of the height minus 10% of the width, so a 1000x600 px screen gives a 900 by 440 px box
		// at (50, 165).
		var titlePos = widthPx*5;
		
		GUI.Label(new Rect(0,10, Screen.width, fontSize*4), "10 Seconds of Light", style);
		GUI.Label(new Rect(titlePos,fontSize*5, Screen.width*.9f, Screen.height*.9f-titlePos*2), introText, textStyle);
		
	}
}
