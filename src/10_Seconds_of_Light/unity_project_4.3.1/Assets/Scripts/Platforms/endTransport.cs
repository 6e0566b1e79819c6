using UnityEngine;

public class endTransport : MonoBehaviour {

	public ParticleSystem endBeam;
	
	/// <summary>
	/// Static, so endPlatform can start the beam without a reference. It is reset in Start on each
	/// scene load.
	/// </summary>
	public static bool particlesActive = false;
	
	private float speed = 10.0f;
	private float rate = 10.0f;
	
	
	// Use this for initialization
	void Start () {
		particlesActive = false;
		endBeam.Stop();
	}
	
	// Update is called once per frame
	void Update () {
		if(particlesActive) {
			// turn on effect
			 endBeam.Play();	
			 speed = Mathf.MoveTowards(speed, 100.0f, 2.0f * Time.deltaTime);
			 transform.Rotate(Vector3.forward * Time.deltaTime * speed);
			 
			 rate = Mathf.MoveTowards(rate, 100.0f, 10.0f * Time.deltaTime);
			 endBeam.emissionRate = rate;
		}
	}
}
