/*
 * Shows the mission-failed panel once other code sets the static over2 flag, which Start clears.
 * While the flag holds, each OnGUI call turns off the shared driving, horn and popup flags and
 * marks the game over and paused. It also freezes time and sends the show message to the admob
 * object. The menu button loads the menu scene, and the restart button restores time and reloads
 * gameplay.
 */
using UnityEngine;

public class overpop2 : MonoBehaviour {
	public static bool over2; 
	public Vector3 scale;

	public Texture missionfails;
	public GUIStyle menu;
	public GUIStyle restart;
	public float originalWidth = 1024f;
	public float originalHeight = 768f;
	// Use this for initialization
	void Start () {
		 GameObject.Find("admob").SendMessage("RequestInterstitial");
		over2 = false;
	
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

		// Nothing here resets over2, so the panel stays until a scene loads. OnGUI can run more
		// than once per frame, so these assignments and the ad message repeat on each of those
		// calls.
		if(over2)
		{
			collision2.wel = false;
			popups2.two = false;
			horn.horne = false;
			Acceleration.on = false;
			
			counter.gameover = true;
			
			pause2.gamepause2 = true;
			
			Time.timeScale = 0;
			
			GUI.DrawTexture(new Rect((originalWidth/2 - 280)  ,(originalHeight/2 - 290), 561, 581), missionfails);
			
			GameObject.Find("admob").SendMessage("ShowInterstitial");
			
			if(GUI.Button(new Rect(400,440,220,75),"",menu))
			{
				
				Application.LoadLevel("new_menu");
				GameObject.Find("admob").SendMessage("ShowInterstitial");
				
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				
				
			}
			if(GUI.Button(new Rect(400,550,220,75),"",restart))
				
			{
				Time.timeScale =1;
				
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				
				// Every stored level from 1 through 8 loads the same gameplay scene. Any other
				// value, including the 0 that GetInt returns for a missing key, loads nothing and
				// leaves the panel up.
				if(PlayerPrefs.GetInt("currentlevel") ==1)
				{
					
					Application.LoadLevel ("gameplay");
					
				}
				
				if(PlayerPrefs.GetInt("currentlevel") ==2)
				{
					
					Application.LoadLevel ("gameplay");
					
				}
				
				if(PlayerPrefs.GetInt("currentlevel") ==3)
				{
					
					Application.LoadLevel ("gameplay");
					
				}
				
				if(PlayerPrefs.GetInt("currentlevel") ==4)
				{
					
					Application.LoadLevel ("gameplay");
					
				}
				
				if(PlayerPrefs.GetInt("currentlevel") ==5)
				{
					
					Application.LoadLevel ("gameplay");
					
				}
				
				if(PlayerPrefs.GetInt("currentlevel") ==6)
				{
					
					Application.LoadLevel ("gameplay");
					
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
