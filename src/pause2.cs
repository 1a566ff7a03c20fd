/*
 * Pause control for the gameplay scene. While the static gamepause2 flag is clear, a stop button
 * is drawn that opens a pause panel; Start restores normal time and clears that flag. Opening the
 * panel stops driving, the horn and popups, and sets counter.gameover, which speed_text reads to
 * hide its readout. The failure panels in other scripts also set gamepause2, which hides this stop
 * button under them.
 */
using UnityEngine;

public class pause2 : MonoBehaviour
{
	public Vector3 scale;
	public GUIStyle stop;
	public GUIStyle menu;
	public GUIStyle resume;
	public GUIStyle restart;
	/// <summary>
	/// Instance flag that keeps the pause panel drawn; the stop button sets it and only resume
	/// clears it.
	/// </summary>
	public bool shown;
	public Texture front;
	public static bool gamepause2;
	
    public float originalWidth = 1024f;
    public float originalHeight = 768f;

	// Use this for initialization
	void Start ()
	{
		GameObject.Find("admob").SendMessage("RequestInterstitial");
		Time.timeScale = 1f;
		
		gamepause2 = false;
		}
	
	// Update is called once per frame
	void Update ()
	{
	}
	 void Awake ()
	{
	}
	 void OnGUI()
    {
        scale.x = Screen.width / originalWidth; 
        scale.y = Screen.height / originalHeight; 
        scale.z = 1;
        Matrix4x4 svMat = GUI.matrix;
        GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		
		if(!gamepause2)
		{
			if(GUI.Button(new Rect(930,15,75,74) ,"" , stop)) 
			{
					GameObject.Find("admob").SendMessage("ShowInterstitial");
					
					collision2.wel = false;
					
					station2.ctwo = false;
					
					shown = true;
					
					gamepause2 = true;
					
					Acceleration.on = false;
					
					counter.gameover = true;
					
					horn.horne = false;
									
			}
			
		}
		
		if(shown)
		{
			
			popups2.two = false;
			
			// Set on every OnGUI call while shown, so time stays frozen until resume or restart
			// sets it back to 1.
			Time.timeScale = 0f;
			
		
			
			GUI.DrawTexture(new Rect((originalWidth/2 - 280) ,(originalHeight/2 - 290),  561, 581), front);
			
			
			if(GUI.Button(new Rect(380,230,253,95), "" , menu))
			{
				Application.LoadLevel("new_menu");
				GameObject.Find("admob").SendMessage("ShowInterstitial");
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				
			}
			
			if(GUI.Button(new Rect(380,380,253,95), "" ,  resume))
			{
				
					// Resume undoes what the stop button set, except collision2.wel and
					// station2.ctwo, which stay false.
					shown = false;
					horn.horne = true;
					Acceleration.on = true;
					counter.gameover = false;
					gamepause2 = false;
					Time.timeScale =1;
					
				}
					
					
			if(GUI.Button(new Rect(380,530,253,95), "" , restart))
			{
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				
				Time.timeScale = 1;
				
				// Each stored level from 1 to 8 reloads the gameplay scene; any other value loads
				// nothing.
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
