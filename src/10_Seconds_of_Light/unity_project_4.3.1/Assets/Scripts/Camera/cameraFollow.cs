using UnityEngine;

public class cameraFollow : MonoBehaviour {
	
	public GameObject player;
	
	
	/// <summary>
	/// Fixed offset from the player, so the camera trails slightly left of, above and behind it.
	/// </summary>
	private float offsetX = -.8f;
	private float offsetY = 2.6f;
	private float offsetZ = -4.6f;
	
	void Update(){
		
		// Set camera position to player pos plus offset
		transform.position = new Vector3(player.transform.position.x + offsetX,
			player.transform.position.y + offsetY,
			player.transform.position.z + offsetZ);
			
	}
}
