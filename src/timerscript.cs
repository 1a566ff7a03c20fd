/*
 * Shows the mission-failed panel whenever horn.timeo is true and keeps no state of its own. Every
 * OnGUI call while timeo holds clears collision2.wel, the popup, horn and acceleration flags. It
 * also marks the game over and paused for other scripts, freezes time, and sends the show message
 * to the admob object that Start asked to request an ad.
 */
using UnityEngine;

public class timerscript : MonoBehaviour {
	public Vector3 scale;
	public Texture missionfails;
	public GUIStyle menu;
	public GUIStyle restart;
	public float originalWidth = 1024f;
	public float originalHeight = 768f;
	// Use this for initialization
	void Start () {
		GameObject.Find("admob").SendMessage("RequestInterstitial");
		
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

		if (horn.timeo == true )
		{
			collision2.wel = false;
			
			popups2.two = false;
			
			horn.horne = false;
			
			Acceleration.on = false;
			
			counter.gameover = true;
			
			pause2.gamepause2 = true;
			
			Time.timeScale =0;
			
			GUI.DrawTexture(new Rect((originalWidth/2 - 280)  ,(originalHeight/2 - 290), 561, 581), missionfails);
			
			GameObject.Find("admob").SendMessage("ShowInterstitial");
			if (GUI.Button(new Rect(400,440,220,75),"",menu))
			{
				
				GameObject.Find("admob").SendMessage("ShowInterstitial");
				Application.LoadLevel("new_menu");
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			}

			// Time is set back to 1 first, because the time scale carries over into the loaded
			// scene.
			if (GUI.Button(new Rect(400,550,220,75),"",restart))
				
			{
				Time.timeScale =1;
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				
				// All eight stored levels reload the same gameplay scene. With any other value
				// nothing loads, and the next OnGUI call freezes time again.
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
					
					Application.LoadLevel("gameplay");
					
				}
				if(PlayerPrefs.GetInt("currentlevel") ==8)
				{
					
					Application.LoadLevel("gameplay");
					
				}
				
				
			}
		}
		GUI.matrix = svMat;
	}
}
