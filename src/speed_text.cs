/*
 * Draws the speed box with Drive_Wheel.speedkmh as its text in the scaled 1024 by 768 layout. It
 * hides whenever counter.gameover is set, so the pause and failure screens that set that flag also
 * remove it.
 */
using UnityEngine;

public class speed_text : MonoBehaviour {
	public Vector3 scale;
	public Texture speedBG;
	public GUIStyle fontstyle;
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

		if ( !counter.gameover )
		{
			GUI.DrawTexture(new Rect(30,100,202,67),speedBG);
			GUI.Label(new Rect(90,100,100,70),Drive_Wheel.speedkmh.ToString(), fontstyle);
			}
		GUI.matrix = svMat;
	}
}
