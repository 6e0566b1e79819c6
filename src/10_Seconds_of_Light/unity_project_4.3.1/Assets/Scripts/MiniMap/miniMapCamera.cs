using UnityEngine;

public class miniMapCamera : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Any value other than 0, 1 or 2 leaves the camera's state as it is.
		if(globalVars.miniMapLevel == 0) {
			this.gameObject.SetActive(false);
		} else if(globalVars.miniMapLevel == 1 || globalVars.miniMapLevel == 2) {
			this.gameObject.SetActive(true);
		}
	}
}
