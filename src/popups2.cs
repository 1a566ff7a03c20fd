/*
 * Shows the poup2 image at the left of the screen after anything enters this trigger, by raising
 * the static two flag. The image is held back while the failure panel's over2 flag is set, and
 * other scripts clear two to hide it.
 */
using UnityEngine;

public class popups2 : MonoBehaviour {
	public static bool two;
	public Texture poup2;
	public Vector3 scale;
	public float originalWidth = 1024f;
	public float originalHeight = 768f;
	// Use this for initialization
	void Start () {
		two = false;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	void OnTriggerEnter (Collider other ) {
		two = true;
	}
	void OnGUI()
	{
		scale.x = Screen.width / originalWidth; 
		scale.y = Screen.height / originalHeight; 
		scale.z = 1;
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);

	if ( !overpop2.over2)
		{
			if(two)
		{
		GUI.DrawTexture(new Rect( 0,250,256,128),poup2);	
		}
		}
		
		
		
		GUI.matrix = svMat;
	}
}
