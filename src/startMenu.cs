/*
 * Drives the main menu: the attached audio loops unless sound is turned off, and OnGUI draws a
 * title and five buttons that each load a named scene. Main requests a 1080×1920 fullscreen
 * resolution at 60 Hz.
 */
using UnityEngine;

[System.Serializable]
public class startMenu : MonoBehaviour {
	public GUIStyle guiInstance;
	public GUIStyle guiInstance2;

	public AudioClip startSong;

	public virtual void Start ()
	{
		if (PlayerPrefs.GetInt ("soundOff") != 1) {
			audio.loop = true;
			audio.Play ();
		}
	}

	public virtual void OnGUI ()
	{
		// Rectangles are pixel positions laid out for a 1080-wide portrait screen, with buttons
		// 200 px apart starting at y 600.
		GUI.TextField (new Rect (25, 120, 200, 250), "Day of the Wasp", guiInstance2);
		if (GUI.Button (new Rect (225, 600, 650, 150), "Play", guiInstance)) {
			Application.LoadLevel ("Level1");
		}
		if (GUI.Button (new Rect (225, 800, 650, 150), "Swarm", guiInstance)) {
			Application.LoadLevel ("Swarm");
		}
		if (GUI.Button (new Rect (225, 1000, 650, 150), "High Scores", guiInstance)) {
			Application.LoadLevel ("HighScore");
		}
		if (GUI.Button (new Rect (225, 1200, 650, 150), "Options", guiInstance)) {
			Application.LoadLevel ("Options");
		}
		if (GUI.Button (new Rect (225, 1400, 650, 150), "Credits", guiInstance)) {
			Application.LoadLevel ("Credits");
		}
	}

	public virtual void Main ()
	{
		Screen.SetResolution (1080, 1920, true, 60);
	}
}
