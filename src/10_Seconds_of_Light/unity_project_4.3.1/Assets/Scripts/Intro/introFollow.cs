using UnityEngine;

public class introFollow : MonoBehaviour {
	
	public GameObject player;
	
	
	/// <summary>
	/// The camera sits 7 units straight above the player, giving a top-down view.
	/// </summary>
	private float offsetX = 0;
	private float  offsetZ = 0;
	private float offsetY = 7;
	
	void Update(){
		
		// Set camera position to player pos plus offset
		transform.position = new Vector3(player.transform.position.x + offsetX,
			player.transform.position.y + offsetY,
			player.transform.position.z + offsetZ);
			
	}
}
