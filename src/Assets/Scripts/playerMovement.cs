using UnityEngine;

public class playerMovement : MonoBehaviour {
	private bool playerGrounded;
	private bool playerAirborne;
	private float distanceToGround;

	/// <summary>
	/// Runs each physics step, so forces and velocity changes apply at the fixed physics rate
	/// rather than once per frame.
	/// </summary>
	void FixedUpdate () 
	{
		RaycastHit groundclose;
		// checks if player is on the ground/out of the air
		if (Physics.SphereCast(transform.position, 1, -Vector3.up, out groundclose, 1 <<LayerMask.NameToLayer("MiniMap")))
		{
			distanceToGround = groundclose.distance;
		}
		if(playerGrounded == true)
		{
			print ("pg" + distanceToGround);
		}
		// horizontal movement of the ball, force depends on the difficulty level				
		if (playerGrounded == true && globalVars.controlsActive == true) 
		{	 
			// This is an exact string match. Any other value, null included, takes the
			// direct-velocity branch below.
			if(globalVars.difficulty == "hard")
			{
				if (Input.GetAxis("Vertical") > 0.0f) 
				{
					//forward
					rigidbody.AddForce(Vector3.forward * globalVars.playerSpeed);
				}
				if (Input.GetAxis("Horizontal") < 0.0f) 
				{
					//left
					rigidbody.AddForce(-Vector3.right * globalVars.playerSpeed);
				}
				if (Input.GetAxis("Vertical") < 0.0f) 
				{
					//back
					rigidbody.AddForce(-Vector3.forward * globalVars.playerSpeed);
				}
				if (Input.GetAxis("Horizontal") > 0.0f) 
				{
					//right
					rigidbody.AddForce(Vector3.right * globalVars.playerSpeed);
				}
				//player jump and jump cooldown
				if (Input.GetButton("Jump") && playerGrounded == true && globalVars.playerJumps >0) 
				{
					//upwards
					rigidbody.AddForce (Vector3.up * globalVars.jumpSpeed);
					// playerJumps only ever decreases in this script, so jumping stops once it
					// reaches 0.
					globalVars.playerJumps -- ;
					// Clearing this blocks another jump force until OnCollisionStay sets it again.
					playerGrounded = false;
					
				}
			}
			else 
			{
				// Each check replaces the whole velocity, so the last matching axis wins. Holding
				// forward and right moves only right, and vertical speed is set to 0.
				if (Input.GetAxis("Vertical") > 0.0f) 
				{
					//forward
					rigidbody.velocity = new Vector3(0, 0, globalVars.playerVelocity);
				}
				if (Input.GetAxis("Horizontal") < 0.0f) 
				{
					//left
					rigidbody.velocity = new Vector3(-globalVars.playerVelocity, 0, 0);
				}
				if (Input.GetAxis("Vertical") < 0.0f) 
				{
					//back
					rigidbody.velocity = new Vector3(0, 0, -globalVars.playerVelocity);
				}
				if (Input.GetAxis("Horizontal") > 0.0f) 
				{
					//right
					rigidbody.velocity = new Vector3(globalVars.playerVelocity, 0, 0);
				}
				//player jump and jump cooldown
				if (Input.GetButton("Jump") && playerGrounded == true && globalVars.playerJumps >0) 
				{
					//upwards
					rigidbody.AddForce (Vector3.up * globalVars.jumpVelocity);
					globalVars.playerJumps -- ;
					playerGrounded = false;		
				}
			}
		}
	}
	void OnDrawGizmos()
	{
		Gizmos.DrawLine(transform.position, transform.position + transform.up * -1);
	}

	/// <summary>
	/// This fires for contact with any collider, walls included, so "grounded" means touching
	/// anything.
	/// </summary>
	void OnCollisionStay()
	{
		// sets grounded/airborn markers for manipulating jump power and cooldown while being airborne
		playerGrounded = true;
		
		print ("player landed");
	}
	/// <summary>
	/// Ending any single contact clears grounded, even if other contacts remain.
	/// </summary>
	void OnCollisionExit()
	{
		playerGrounded = false;
		print ("player airborne");
	}
}
