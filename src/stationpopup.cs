/*
 * Shows the station warning image and text after anything enters this trigger, through the static
 * one1 flag that Start clears. Each OnGUI call while shown schedules hideone1, so the flag clears
 * two seconds of scaled game time after the first call. Unlike station2, it leaves the popups2
 * image alone.
 */
using UnityEngine;
using System.Timers;                                                     
public class stationpopup : MonoBehaviour {
	public Vector3 scale;
	public static bool one1;
	public Texture po;
	public GUIStyle fon;
	public float originalWidth = 1024f;
	public float originalHeight = 768f;
	// Use this for initialization
	void Start () {
		one1 = false;
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter (Collider other)
	{
		
		one1 = true;
		

	}
	void OnGUI()
	{
		scale.x = Screen.width / originalWidth; 
		scale.y = Screen.height / originalHeight; 
		scale.z = 1;
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		if(one1)
		{
			
			GUI.DrawTexture(new Rect(0,400,256,128),po);
			GUI.Label(new Rect(420,300,100,100),"Station is ahead. Stop the Train." ,fon);
			Invoke ("hideone1",2);
		}
		GUI.matrix = svMat;
	}
	void hideone1()
	{
		one1 = false;
	}
}
