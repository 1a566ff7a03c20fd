/*
 * Shows a station warning image and text after anything enters this trigger, through the static
 * ctwo flag that stop2 and pause2 also clear. While shown, it hides the popups2 image.
 */
using UnityEngine;

public class station2 : MonoBehaviour {
	public Vector3 scale;
	public static bool ctwo;
	public Texture po;
	public GUIStyle fon;

	
	public float originalWidth = 1024f;
    public float originalHeight = 768f;
	// Use this for initialization
	void Start () {
	ctwo = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	void OnTriggerEnter (Collider other)
	{
		ctwo = true;
	}
	void OnGUI()
    {
        scale.x = Screen.width / originalWidth; 
        scale.y = Screen.height / originalHeight; 
        scale.z = 1;
        Matrix4x4 svMat = GUI.matrix;
        GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		if(ctwo)
		{
			popups2.two = false;
			GUI.DrawTexture(new Rect(0,400,256,128),po);
			GUI.Label(new Rect(420,300,100,100),"Station is ahead. Stop the Train." ,fon);
		// Scheduled again on every OnGUI call while shown. The first call clears the flag two
		// seconds of scaled game time later, and the rest find it already false.
		Invoke ("hideone1",2);
		}
		GUI.matrix = svMat;
	}
	void hideone1()
	{
		ctwo = false;
	}
}
