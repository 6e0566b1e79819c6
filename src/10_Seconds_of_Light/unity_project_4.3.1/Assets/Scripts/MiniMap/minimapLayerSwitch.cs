using UnityEngine;

public class minimapLayerSwitch : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		//show on minimap in super easy difficulty
		if(globalVars.miniMapLevel == 2) {
			// Only level 2 (Kids mode) puts this object on the MiniMap layer.
			this.gameObject.layer = LayerMask.NameToLayer("MiniMap");
		} else if(globalVars.miniMapLevel != 2) {
			this.gameObject.layer = LayerMask.NameToLayer("Default");
		}
	}
}
