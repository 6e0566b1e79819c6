/*
 * Jump and ammo pickups. When a Player-tagged collider enters, a pickup tagged jump or ammo adds
 * two to playerJumps or playerShots, enables jumping or shooting, and shows a message for two
 * seconds. It then switches to the offline material and goes inactive so it pays out once, until
 * globalVars.levelRestart makes Update restore it.
 */
using UnityEngine;
using System.Collections;

public class pickup : MonoBehaviour {
	
	public Material offline;
	
	private Material originalMaterial;
	private bool isActive = true;
	
	// Use this for initialization
	void Start () {
		// The material is cached at Start so Update can put it back later.
		originalMaterial = renderer.material;
	}
	
	void OnTriggerEnter(Collider hit) {
	  	// if ball touches platform
	  	if(hit.collider.gameObject.tag == "Player" && isActive == true) {
	  		
	  		if(gameObject.tag == "jump") {
	  			print("jump picked up ");
	  			globalVars.playerJumps += 2;
	  			
	  			if(globalVars.canJump == false) {
	  				globalVars.canJump = true;
	  			}
	  			
	  			StartCoroutine(jumpMessage());
	  		} else if(gameObject.tag == "ammo") {
	    		print("ammo picked up ");
	    		globalVars.playerShots += 2;
	    		
	    		if(globalVars.canShoot == false) {
	    			globalVars.canShoot = true;
	    		}

	    		StartCoroutine(shootMessage());
	    	}
	    	// A pickup with any other tag still goes offline, without changing any counter.
	    	renderer.material = offline;
	    	isActive = false;
	    		
	   }  
	}
	
	void Update() {
		//restore original material
		if(globalVars.levelRestart == true) {
			print("reset material");
			renderer.material = originalMaterial;
			isActive = true;
		}
	}
	
	IEnumerator jumpMessage() {
		if(globalVars.firstRun == true) {
			globalVars.GUImessage = "blue platforms give you power for one jump";
		} else {
			globalVars.GUImessage = "jump power increased!";
		}
		
		yield return new WaitForSeconds(2.0f);
		
		// This clears GUImessage after 2 s, whatever text it holds by then.
		globalVars.GUImessage = string.Empty;
		
	}
	
	IEnumerator shootMessage() {
		if(globalVars.firstRun == true) {
			globalVars.GUImessage = "green platforms give you power for one shot; there's nothing you can actually shoot yet, though";
		} else {
			globalVars.GUImessage = "ammo increased!";
		}
		
		
		yield return new WaitForSeconds(2.0f);
		
		globalVars.GUImessage = string.Empty;
		
	}
}
