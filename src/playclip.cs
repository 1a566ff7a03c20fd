/*
 * Plays the thankfew clip once each time anything enters this object's trigger. The enter event
 * raises haaledil, and the next OnGUI call plays the clip through the attached audio source and
 * clears the flag, so one entry gives one play.
 */
using UnityEngine;

public class playclip : MonoBehaviour {
	public AudioClip thankfew;
	public Vector3 scale;
	public bool haaledil;
	public float originalWidth = 1024f;
	public float originalHeight = 768f;

	// Use this for initialization
	void Start () {
		haaledil = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		haaledil = true;
	}
	void OnGUI()
	{
		scale.x = Screen.width / originalWidth; 
		scale.y = Screen.height / originalHeight; 
		scale.z = 1;
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);

		if(haaledil )
		{
			audio.PlayOneShot(thankfew);
			haaledil = false;
		}
		
				GUI.matrix = svMat;
	}
	
}
