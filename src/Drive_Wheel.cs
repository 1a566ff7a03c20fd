using UnityEngine;

public class Drive_Wheel : MonoBehaviour {
	public static int speedkmh;

	// Update is called once per frame
	void Update () {
		speedkmh = (int)(rigidbody.velocity.magnitude * 3.6f);
	}
}
