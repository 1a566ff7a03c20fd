using UnityEngine;

public class scriptforpeoples : MonoBehaviour {
	public Transform Translate;
	public bool moveLeft;
	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( moveLeft)
		{
			// Moves one unit per second in local space, whatever the frame rate.
			transform.Translate(Vector3.left * Time.deltaTime);
		}
		else
		{
			transform.Translate(Vector3.right * Time.deltaTime);
		}
	}
	void OnTriggerEnter(Collider other)
	{
		// Each "diba" trigger reverses the walking direction.
		if (other.tag == "diba")   
		{
			print ("Working");
			moveLeft =!moveLeft;
		}
	
	}		
}
