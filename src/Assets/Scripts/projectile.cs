/*
 * Destroys its own game object two seconds after it starts, using a coroutine.
 */
using UnityEngine;
using System.Collections;

public class projectile : MonoBehaviour {
	// Use this for initialization
	void Start () {
		StartCoroutine (sepukku ());
	}
	
	IEnumerator sepukku()
	{
		yield return new WaitForSeconds(2f);
		Destroy(gameObject);

	}
}
