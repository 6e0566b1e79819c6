using UnityEngine;

public class gunAction : MonoBehaviour {
	
	public Rigidbody projectile; //projectile to shoot
    public GameObject player;
	
	private float offsetY;
	private float offsetZ;
	private Vector3 shootDirection = Vector3.right;
	
	private float offsetX = .6f;
	private Vector3 gunRot = new Vector3(0, 0, 0);
	private bool shootPressed; // a press seen in Update, for the next physics step
	
	/// <summary>
	/// Firing happens on a physics step. shootPressed clears every step, so a press made with no
	/// ammo is dropped.
	/// </summary>
	void FixedUpdate () {
		// let player shoot
      	if (shootPressed && globalVars.playerShots > 0) {
     	   	Rigidbody bullet;
     	   	bullet = Instantiate(projectile, transform.position, transform.rotation) as Rigidbody; //instantiate projectile at the player's postion
     	   	// Speed 40 along the gun's local +x, which gunRot turns toward the last input
     	   	// direction.
     	   	bullet.velocity = transform.TransformDirection(shootDirection * 40);
     	   	bullet.collider.isTrigger = true;
     	   	print("shooting");
     	   	
     	   	globalVars.playerShots--;
      	}
      	shootPressed = false;
    }
    
    
	void Update () {
    	if (Input.GetButtonDown("Shoot")) shootPressed = true;
    	//bullet puts in direction where player is heading
    	if(Input.GetAxis("Vertical") > 0) {
    		offsetX = 0;
			offsetZ = .6f;
			gunRot = new Vector3(0, -90, 0);
    	} 
    	
    	if(Input.GetAxis("Horizontal") < 0) {
    		offsetX = -.6f;
			offsetZ = 0;
			gunRot = new Vector3(0, 180, 0);
    	} 
    	
    	if(Input.GetAxis("Vertical") < 0) {
    		offsetX = 0;
			offsetZ = -.6f;
			gunRot = new Vector3(0, 90, 0);
    	} 
    	
    	// These checks run in order, so with both axes held the Horizontal checks override the
    	// Vertical ones.
    	if(Input.GetAxis("Horizontal") > 0) {
    		offsetX = .6f;
			offsetZ = 0;
			gunRot = new Vector3(0, 0, 0);
    	}
    	
    	// Set gun position to player pos plus offset
		transform.position = new Vector3(player.transform.position.x + offsetX,
			player.transform.position.y + offsetY,
			player.transform.position.z + offsetZ);
			
		transform.localEulerAngles = gunRot;
    	
    }
    
}
