/*
 * Draws the in-game heads-up bar on each OnGUI pass from values in globalVars. It shows remaining
 * light time, shot count, jump count, speed boost time and play time, each as an icon box beside a
 * label, with GUImessage on a line beneath. Positions scale with screen width, so the five columns
 * keep their proportions at any resolution. The script only reads globalVars and never writes to
 * it.
 */
using UnityEngine;

public class GUIScript : MonoBehaviour
{
	
	public GUISkin skin2D;
	
	private float playTimeDisplay;
	
	private float lightTimeDisplay;
	private float speedTimeDisplay;
	private int fontSize = 22;
	private int[] playerDisplaySorting = new int[4];
	
	void Start ()
	{
	}

	void OnGUI ()
	{
		GUI.skin = skin2D;
		GUIStyle style = GUI.skin.GetStyle ("Label");
		// GetStyle hands back the skin's own Label style object, so setting fontSize here also
		// changes it for anything else that draws with this skin.
		style.fontSize = fontSize;

		// relative scaling for gui
		var elementWidth = Screen.width * .01f;
		// Column n starts at elementPosLeft*n + elementMargin*(n-1), which is (2n-1)*10% of screen
		// width. On a 1000 px screen the labels sit at 100, 300, 500, 700 and 900 px, each 100 px
		// wide.
		var elementMargin = elementWidth * 10f;
		// This is twice the font size, 44 px, which also puts the message line at 4*2+44 = 52 px,
		// just below the 50 px bar.
		var elementHeight = fontSize * 2;
		var elementPosLeft = elementWidth * 10;
		var elementPosTop = 4;
		// Icons are 30x30 boxes shifted 38 px right and 8 px down from their label's corner.
		var iconOffsetX = 38;
		var iconOffsetY = 8;
		
		
		GUI.Box (new Rect(0,0,Screen.width, 50), string.Empty);
		
		// icon
		GUIStyle lightIconStyle = GUI.skin.GetStyle("icon_light");
		GUI.Box (new Rect(elementPosLeft + iconOffsetX, elementPosTop + iconOffsetY, 30,30), string.Empty, lightIconStyle);
			
		// element 1 - display light time
		lightTimeDisplay = (Mathf.Round(globalVars.lightTimer * 10)) / 10f;
		GUI.Label (new Rect(elementPosLeft, elementPosTop, elementMargin, elementHeight), lightTimeDisplay.ToString(), style);
		
		// element 2 - display shot count
		GUI.contentColor = new Color32(111,208,000, 255);
		// icon
		GUIStyle ammoIconStyle = GUI.skin.GetStyle("icon_ammo");
		// contentColor stays in effect for every later call until it is changed, so each column's
		// colour is set just before its icon and label.
		GUI.Box (new Rect(elementPosLeft*2 + elementMargin + iconOffsetX, elementPosTop + iconOffsetY, 30,30), string.Empty, ammoIconStyle);
	
		GUI.Label (new Rect(elementPosLeft*2 + elementMargin, elementPosTop, elementMargin, elementHeight), globalVars.playerShots.ToString(), style);

		// element 3 - display jump count
		GUI.contentColor = new Color32(000, 255, 181, 255);
		// icon
		GUIStyle jumpIconStyle = GUI.skin.GetStyle("icon_jump");
		GUI.Box (new Rect(elementPosLeft*3 + elementMargin*2 + iconOffsetX, elementPosTop + iconOffsetY, 30,30), string.Empty, jumpIconStyle);
		
		GUI.Label (new Rect(elementPosLeft*3 + elementMargin*2, elementPosTop, elementMargin, elementHeight), globalVars.playerJumps.ToString(), style);
		
		
		
		// element 4 - display speed boost time
		GUI.contentColor = new Color32(255, 216, 000, 255);
		// icon
		GUIStyle speedIconStyle = GUI.skin.GetStyle("icon_speed");
		GUI.Box (new Rect(elementPosLeft*4 + elementMargin*3 + iconOffsetX, elementPosTop + iconOffsetY, 30,30), string.Empty, speedIconStyle);
		
		// Values are rounded to one decimal, so 3.46 s becomes Mathf.Round(34.6) = 35 and is shown
		// as 3.5.
		speedTimeDisplay = (Mathf.Round(globalVars.speedBoostTime * 10)) / 10f;
		GUI.Label (new Rect(elementPosLeft*4 + elementMargin*3, elementPosTop, elementMargin, elementHeight), speedTimeDisplay.ToString(), style);
		
		// element 5 - display game time
		GUI.contentColor = Color.white;
		// icon
		GUIStyle timeIconStyle = GUI.skin.GetStyle("icon_time");
		GUI.Box (new Rect(elementPosLeft*5 + elementMargin*4 + iconOffsetX, elementPosTop + iconOffsetY, 30,30), string.Empty, timeIconStyle);
		
		playTimeDisplay = (Mathf.Round(globalVars.playTime * 10)) / 10f;
		GUI.Label (new Rect(elementPosLeft*5 + elementMargin*4, elementPosTop, elementMargin, elementHeight), playTimeDisplay.ToString(), style);
		

		// element 6 - display messages
		GUI.Label(new Rect (elementPosLeft,elementPosTop*2 + elementHeight,Screen.width, elementHeight*2), globalVars.GUImessage, style);
		
	}
}
