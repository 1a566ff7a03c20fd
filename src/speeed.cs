/*
 * Draws the speed texture at a fixed spot near the top left on every GUI pass, with no condition,
 * scaled from a 1024 by 768 layout to the actual screen.
 */
using UnityEngine;

public class speeed : MonoBehaviour {

	public Texture speed;
	public Vector3 scale;
	public float originalWidth = 1024f;
	public float originalHeight = 768f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
		scale.x = Screen.width / originalWidth; 
		scale.y = Screen.height / originalHeight; 
		scale.z = 1;
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		GUI.DrawTexture(new Rect(30,20,202,67),speed);
		GUI.matrix = svMat;
	}
}
