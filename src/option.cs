/*
 * Trigger volume that sets the static stop flag while a Player-tagged body stays inside at speed 1
 * or below, and sets aud for anything else. Leaving the trigger clears stop.
 */
using UnityEngine;

public class option : MonoBehaviour {
	public Animator anim;
	public Animator anim1;
	public static bool aud;
	public static bool stop = false;

	Transform bacha_1;
	Transform bacha_2;

	// Use this for initialization
	void Awake () {

	}

	void Start () {
		stop = false;
	}

	void OnTriggerStay (Collider other)
	{
		if(other.gameObject.tag == "Player" && other.rigidbody.velocity.magnitude <= 1)
		{
			stop = true;
		}
		else 
		{
			aud = true;
		}
		
	}
	void OnTriggerExit (Collider other)
	{
		stop = false;
	}
}
