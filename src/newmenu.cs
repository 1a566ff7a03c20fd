/*
 * Main menu drawn in a 1024 by 768 design layout stretched to the real screen, with Start asking
 * the object named admob to request an interstitial. Play shows a large spinner, loads the engine
 * selection scene and tells that object to show the ad. The other two buttons open store pages
 * through Application.OpenURL.
 */
using UnityEngine;

public class newmenu : MonoBehaviour {
	public Vector3 scale;
	public Texture main;
	public Texture title;
	public float originalWidth = 1024f;
	public float originalHeight = 768f;
	public GUIStyle play;
	public GUIStyle more;
	public GUIStyle share;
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
		// GUI.matrix is global, so it is saved here and restored at the end; on a 1920 by 1080
		// screen the scale comes out as 1.875 by 1.40625.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		GUI.DrawTexture(new Rect(0,0,originalWidth,originalHeight), main);
		GUI.DrawTexture(new Rect(600, 86, 405, 140), title);

		if(GUI.Button(new Rect(760,560,240,91),"",play))
		{
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator(); 
			Application.LoadLevel("modeenjine seletion");
			GameObject.Find("admob").SendMessage("ShowInterstitial");
		}
		if(GUI.Button(new Rect(830,670,174,59),"",more))
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		}
		if(GUI.Button(new Rect(630,670,174,59),"",share))
		{
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.traindrivinggoldsimulator");
		}
		GUI.matrix = svMat;
	}
}
