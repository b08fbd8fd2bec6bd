/*
 * Draws an options screen that toggles the saved soundOff and vibrateOff keys in PlayerPrefs,
 * where a stored 1 means off and any other value means on. Update starts the looping soundtrack on
 * the first frame, and Back loads the MainMenu scene.
 */
using UnityEngine;

[System.Serializable]
public class Options : MonoBehaviour {
	
	public GUIStyle guiInstance;
	public GUIStyle guiInstance2;
	
	public AudioClip startSong;
	
	public bool soundtrackCheck;
	void Update() {
		// soundtrackCheck starts false, so the soundtrack is started once and never again from
		// here.
		if(soundtrackCheck==false){
			soundtrack();
			soundtrackCheck = true;
		}
	}
	
	void OnGUI() {
		
		GUI.Label(new Rect(150, 150, 800, 600), "", guiInstance);
		
		if (PlayerPrefs.GetInt("soundOff") != 1) {
			// Add a style to our GUI e.g. guiInstance
			if (GUI.Button(new Rect(250, 250, 600, 150), "Sound = On", guiInstance)) {
				PlayerPrefs.SetInt("soundOff",1);
				// The key is saved as well, so Credits and any later visit also stay silent.
				audio.enabled = false;
			}
		} else {
			// Add a style to our GUI
			if (GUI.Button(new Rect(250, 250, 600, 150), " Sound = Off", guiInstance)) {
				PlayerPrefs.SetInt("soundOff",0);
				audio.enabled = true;
				// soundtrack rereads the key just set to 0, so playback restarts and loops.
				soundtrack();
			}			
		}
		
		if(PlayerPrefs.GetInt("vibrateOff") != 1) {
			// Add a style to our GUI
			if (GUI.Button(new Rect(250, 450, 600, 150), "Vibrate = On", guiInstance)) {
				PlayerPrefs.SetInt("vibrateOff",1);
			}
		} else {
			// Add a style to our GUI
			if (GUI.Button(new Rect(250, 450, 600, 150), "Vibrate = Off", guiInstance)) {
				PlayerPrefs.SetInt("vibrateOff",0);
			}
		}
		
		if (GUI.Button(new Rect(250, 1570, 580, 170), "Back", guiInstance)) {
			Application.LoadLevel("MainMenu");
		}
	}
	
	public void soundtrack () {
	
		// Plays whatever clip the AudioSource holds; startSong is not used here.
		if (PlayerPrefs.GetInt("soundOff") != 1) {
			audio.loop = true;
			audio.Play();
		}
	}
	
	void Main() {
		Screen.SetResolution(1080,1920,true,60);
	}	
}
