using UnityEngine;
[System.Serializable]
public class Credits : MonoBehaviour {
	public GUIStyle guiInstance;
	public GUIStyle guiInstance2;
	public bool soundOff;
	public AudioClip startSong;

	void Start() {

		// Start a song if sound isn't set to off in the player prefs
		if (PlayerPrefs.GetInt("soundOff") != 1) {
			// Loop is set before Play so the song repeats. A missing "soundOff" key reads as 0, so
			// sound plays by default and only a stored 1 silences it.
			audio.loop = true;
			audio.Play();
		}
	
	}
	
	/// <summary>
	/// Unity calls this several times per frame, so the style below is rebuilt on every call.
	/// </summary>
	void OnGUI() {
		// Set our custom style & init to fontsize: 30
		GUIStyle customStyle_obj = new GUIStyle();
		customStyle_obj.fontSize = 30;
		
		// Create our frame behind our content
		GUI.Label(new Rect(150, 150, 800, 1200), "", guiInstance);
// -- THIS IS WHERE WE WILL DISPLAY ALL OUR CREDIT INFO
		GUI.Label(new Rect(200, 250, 700, 50), "Soundtracks by :", customStyle_obj);		
		
		GUI.Label(new Rect(200, 300, 700, 50), "www.FreeSFX.co.uk : ",customStyle_obj);
		GUI.Label(new Rect(200, 350, 700, 50), "Violet Shrine - Danosong",customStyle_obj );	
		GUI.Label(new Rect(200, 400, 700, 50), "www.incompetech.com : ",customStyle_obj);
		GUI.Label(new Rect(200, 450, 700, 50), "No Frills Cumbia - Kevin MacLeod",customStyle_obj );	
		GUI.Label(new Rect(200, 500, 700, 50), "Modern Jazz Samba - Kevin MacLeod",customStyle_obj );	
		GUI.Label(new Rect(200, 550, 700, 50), "No Frill Samba Alternate - Kevin MacLeod",customStyle_obj );	
		GUI.Label(new Rect(200, 600, 700, 50), "All This - Kevin MacLeod",customStyle_obj );	
																					
		
		GUI.Label(new Rect(200, 700, 700, 50), "Sound Effects by : FreeSFX.co.uk",customStyle_obj);
		
		GUI.Label(new Rect(200, 800, 700, 50), "Backgrounds by : ",customStyle_obj);
		GUI.Label(new Rect(200, 850, 700, 50), "www.vectorportal.com",customStyle_obj );	
		GUI.Label(new Rect(200, 900, 700, 50), "www.all-free-download.com",customStyle_obj );	
		GUI.Label(new Rect(200, 950, 700, 50), "www.freepik.com",customStyle_obj );	
		GUI.Label(new Rect(200, 1000, 700, 50), "www.vectoropenstock.com",customStyle_obj );	
		GUI.Label(new Rect(200, 1050, 700, 50), "www.freevectors.me",customStyle_obj );	
		// Add a style to our GUI, display back button
		if (GUI.Button(new Rect(250, 1570, 580, 170), "Back", guiInstance)) {
			// The scene name must match a scene in the build settings.
			Application.LoadLevel("MainMenu");
		}
	}
void Main () {
		// Requests 1080x1920 fullscreen at 60 Hz, the size the pixel rects above assume.
		Screen.SetResolution(1080,1920,true,60);
	}
}
