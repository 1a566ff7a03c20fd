/*
 * Ends the run with a mission-failed panel when a Player-tagged collider enters this trigger,
 * clearing the station warning and raising the instance flag falo. While falo holds, each OnGUI
 * call marks the game over and paused, stops popups, horn and acceleration, and freezes time. It
 * also sends the show message to the admob object, which Start asked to request an ad. The buttons
 * load the menu scene or reload gameplay.
 */
using UnityEngine;

public class stop2 : MonoBehaviour {
	public Vector3 scale;
	public bool falo;
	public GUIStyle menu;
	public GUIStyle restart;
	public Texture missionfails;
	public float originalWidth = 1024f;
	public float originalHeight = 768f;
	// Use this for initialization
	void Start () {
		GameObject.Find("admob").SendMessage("RequestInterstitial");
		falo = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other)
	{
		
		if(other.transform.tag == "Player")
		{
			station2.ctwo = false;
			falo = true;
			
		}
		
	}
	void OnGUI()
	{
		scale.x = Screen.width / originalWidth; 
		scale.y = Screen.height / originalHeight; 
		scale.z = 1;
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		// falo is never cleared in this class, so the panel stays until another scene loads.
		if (falo)
		{
			counter.gameover = true;
			
			popups2.two = false;
			
			horn.horne = false;
			
			Acceleration.on = false;
			
			pause2.gamepause2 =true;
			
			Time.timeScale=0;
		
			GUI.DrawTexture(new Rect((originalWidth/2 - 280) ,(originalHeight/2 - 290),  561, 581),missionfails);
			
			GameObject.Find("admob").SendMessage("ShowInterstitial");
			
			if (GUI.Button(new Rect(400,440,220,75),"",menu))
			{
				
				Application.LoadLevel ("new_menu");
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				
			}
			if (GUI.Button(new Rect(400,550,220,75),"",restart))
			{
				
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				
				// Levels 1 through 8 all reload the gameplay scene. A stored value outside that
				// range, including the default 0 when the key is missing, loads nothing.
				if(PlayerPrefs.GetInt("currentlevel") ==1)
				{
					
					Application.LoadLevel("gameplay");
					
				}
				
				if(PlayerPrefs.GetInt("currentlevel") ==2)
				{
					
					Application.LoadLevel("gameplay");
					
				}
				
				if(PlayerPrefs.GetInt("currentlevel") ==3)
				{
					
					Application.LoadLevel("gameplay");
					
				}
				
				if(PlayerPrefs.GetInt("currentlevel") ==4)
				{
					
					Application.LoadLevel("gameplay");
					
				}
				
				if(PlayerPrefs.GetInt("currentlevel") ==5)
				{
					
					Application.LoadLevel("gameplay");
					
				}
				
				if(PlayerPrefs.GetInt("currentlevel") ==6)
				{
					
					Application.LoadLevel("gameplay");
					
				}
				if(PlayerPrefs.GetInt("currentlevel") ==7)
				{
					
					Application.LoadLevel ("gameplay");
					
				}
				if(PlayerPrefs.GetInt("currentlevel") ==8)
				{
					
					Application.LoadLevel ("gameplay");
					
				}
							
			}
		
			
		}
		
		GUI.matrix = svMat;
		
	}
}
