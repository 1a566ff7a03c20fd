/*
 * Toggles the lites object from the static engine id and labels the chosen engine type. Start
 * forces the id to 1. After that, Update shows the lights and sets the visibility flags while the
 * id is 1, hides the lights when it is 2, and changes nothing for any other value.
 */
using UnityEngine;

public class omlights : MonoBehaviour {
	public GameObject lites;
	public GUIStyle font;
	public Vector3 scale;
	public float originalWidth = 1024f;
	public float originalHeight = 768f;
	// Use this for initialization
	void Start () {
		enjineselection.m_id = 1;
	}
	
	// Update is called once per frame
	void Update () {
		if(enjineselection.m_id == 2)
		{
			lites.SetActive(false);}
		else
			if(enjineselection.m_id == 1)
			{
				lites.SetActive(true);
				enjineselection.nonvisible  = true;
				enjineselection.visible = false;
			}
		
	}
	void OnGUI()
	{
		scale.x = Screen.width / originalWidth; 
		scale.y = Screen.height / originalHeight; 
		scale.z = 1;
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);

	
	
		// Any t_id other than 1 or 2 draws no label.
		if (enjineselection.t_id == 1)
		{
			GUI.Label(new Rect(originalWidth/2 - 50,230,100,100),"Tank Engine",font);
		}
		else
			if(enjineselection.t_id == 2)
		{
			GUI.Label(new Rect(originalWidth/2 - 50,230,100,100),"Steam Engine",font);
		}
		GUI.matrix = svMat;
		
	}

}
