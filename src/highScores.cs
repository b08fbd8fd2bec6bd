/*
 * Shows the high-score table: three stored name/score pairs for normal mode and three for swarm
 * mode, read from PlayerPrefs on every GUI event, with a Back button to the main menu. Looped
 * music plays unless the "soundOff" preference is 1.
 */
using UnityEngine;

public class highScores : MonoBehaviour {

	public GUIStyle guiInstance;
	public AudioClip startSong;

	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("soundOff")!=1 )
		{
			audio.loop=true;
			audio.Play();
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI () {
		//retrieve and load high scores for normal and swarm mode
			//normal
		int hscore1 = PlayerPrefs.GetInt("Hscore1");
		string name1 = PlayerPrefs.GetString("name1");
		int hscore2 = PlayerPrefs.GetInt("Hscore2");
		string name2 = PlayerPrefs.GetString("name2");
		int hscore3 = PlayerPrefs.GetInt("Hscore3");
		string name3 = PlayerPrefs.GetString("name3");
			//swarm
		int sscore1 = PlayerPrefs.GetInt("Sscore1");
		string sname1 = PlayerPrefs.GetString("sname1");
		int sscore2 = PlayerPrefs.GetInt("Sscore2");
		string sname2 = PlayerPrefs.GetString("sname2");
		int sscore3 = PlayerPrefs.GetInt("Sscore3");
		string sname3 = PlayerPrefs.GetString("sname3");
		
		GUI.depth = 0;
		
		GUIStyle textStyle3 = new GUIStyle();
		textStyle3.fontSize = 60;
		GUIStyle textStyle4 = new GUIStyle();
		textStyle4.fontSize = 70;
		
		if(GUI.Button (new Rect(250,1570,580,170), "Back", guiInstance))
		Application.LoadLevel("MainMenu");
		
		// An empty label in the button style acts as the backdrop behind both columns.
		GUI.Label(new Rect(150,100,800,1200), "", guiInstance);
		//normal
		GUI.Label (new Rect(250,180,900,200), "Normal", textStyle4);
		//swarm
		GUI.Label (new Rect(650,180,900,200), "Swarm", textStyle4);
		
		//normal
		GUI.Label (new Rect(250,350,900,200), hscore1.ToString(), textStyle3);
		// Each name is drawn 100 pixels above its score, and the three ranks step down by 200
		// pixels.
		GUI.Label (new Rect(250,250,900,200), name1, textStyle3);
		GUI.Label (new Rect(250,550,900,200), hscore2.ToString(), textStyle3);
		GUI.Label (new Rect(250,450,900,200), name2, textStyle3);
		GUI.Label (new Rect(250,750,900,200), hscore3.ToString(), textStyle3);
		GUI.Label (new Rect(250,650,900,200), name3, textStyle3);
		
		//swarm
		GUI.Label (new Rect(650,350,900,200), sscore1.ToString(), textStyle3);
		GUI.Label (new Rect(650,250,900,200), sname1, textStyle3);
		GUI.Label (new Rect(650,550,900,200), sscore2.ToString(), textStyle3);
		GUI.Label (new Rect(650,450,900,200), sname2, textStyle3);
		GUI.Label (new Rect(650,750,900,200), sscore3.ToString(), textStyle3);
		GUI.Label (new Rect(650,650,900,200), sname3, textStyle3);


	}
	
	void Main () {
		//screen size
		Screen.SetResolution (1080, 1920, true, 60);
		}	
	
}
