/*
 * Draws a fixed 1/2 label near the top left while the static guiboolc flag is set by other code.
 * It raises the static incb flag when this object enters a collider tagged Finish.
 */
using UnityEngine;

public class screencount : MonoBehaviour
{
	public static bool guiboolc;
	public static bool incb = false;
	public Vector3 scale;
	public static int inc = 0;
	public GUIStyle font;
	public float originalWidth = 1024f;
    public float originalHeight = 768f;
	// Use this for initialization
	void Start ()
	{

	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	void OnTriggerEnter (Collider other )
	{
		if(other.transform.tag == "Finish")
		{
			incb = true;
		}
	}
	void OnGUI()
    {
        scale.x = Screen.width / originalWidth; 
        scale.y = Screen.height / originalHeight; 
        scale.z = 1;
        Matrix4x4 svMat = GUI.matrix;
        GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		if(guiboolc)
		{
		GUI.Label(new Rect(60,70,100,100),"1/2", font);
		}
		GUI.matrix = svMat;
	}
}
