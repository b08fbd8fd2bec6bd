/*
 * Runs one level's on-screen HUD, touch input, end-of-level summary and high-score entry, with
 * PlayerPrefs as the state shared across scenes. Main reads the level number, wasp target and time
 * from PlayerPrefs and finds the timer and spawner components, and Update turns touches on tagged
 * colliders into score popups and penalties. OnGUI runs every GUI event, so it draws the HUD and
 * then takes one of two end states: waspCount at zero (level complete) or the timer at zero
 * (failure). In each end state the buttons write the next run's settings into PlayerPrefs and load
 * a scene by name; on the last level highScore files the run's total into three ranked slots.
 */
using UnityEngine;

//get total wasp count and display
//display remaining wasp count

public class guiscript : MonoBehaviour {
	//number of wasps to destroy for level completion
	public float destroyWasps;
	
	/// <summary>
	/// Set to 1 on every GUI pass once the wasp count reaches zero; nothing in this class reads it
	/// back.
	/// </summary>
	public float timeStop;
	public int score;
	public int waspCount;
	/// <summary>
	/// Source of the remaining time; OnGUI and Update read its myTimer every frame, so it must be
	/// assigned before either runs.
	/// </summary>
	public countdownTime timeInstance;
	/// <summary>
	/// Its spawnTotal is zeroed when time runs out.
	/// </summary>
	public startScript totalwaspInstance;
	/// <summary>
	/// Whole seconds left, truncated from the timer each frame and used both for display and as the
	/// score multiplier.
	/// </summary>
	public int timeDisplay;
	public GUIStyle guiInstance;
	public GUISkin skinGui;
	public GUISkin skin2Gui;
	public int debug = 1;

	public int permanentScore;
	public int level;
	
	//text prefabs for score popups
	public GameObject textPrefab;
	public GameObject buttertextPrefab;
	
	//variables needed to total score between levels
	public int checkOnce;
	/// <summary>
	/// This level's time multiplied by score, added once to the stored "Score" and taken off again
	/// by every Retry button so a replay does not count the level twice.
	/// </summary>
	public int multi;
	public int tempScore;
	/// <summary>
	/// The stored running "Score" total read back after this level's multi was added; it is shown
	/// and submitted as the high score.
	/// </summary>
	public int totalscore;

	public string playerName = "";
	public int lengthOfField = 30;
	
	//for scoreboard to show, once score is entered for high scores
	public bool highscoreC;
	/// <summary>
	/// Player name typed into the level-6 text field and passed to highScore.
	/// </summary>
	public string pname;
	

	public GUIStyle style5;
		
	/// <summary>
	/// Not read or written anywhere in this class.
	/// </summary>
	public bool userHasHitReturn;
	
	/// <summary>
	/// Latches after one submission so repeated GUI events cannot call highScore again for the same
	/// run.
	/// </summary>
	public bool functioncheck;

	//sounds and audio
	//audio
	public AudioClip sound1;
	public AudioClip sound2;
	public AudioClip sound3;
	public AudioClip sound4;
	public AudioClip sound5;
	
	//start the audio based on levels for background music
	void Start()
	{
		// Music loops only when the "soundOff" preference is not 1 and the level is 2 through 6;
		// any other level stays silent.
		if(PlayerPrefs.GetInt("soundOff")!=1 && level == 2)
		{
			audio.loop=true;
			audio.Play();
		}
		if(PlayerPrefs.GetInt("soundOff")!=1 && level == 3)
		{
			audio.loop=true;
			audio.Play();
		}
		if(PlayerPrefs.GetInt("soundOff")!=1 && level == 4)
		{
			audio.loop=true;
			audio.Play();
		}
		if(PlayerPrefs.GetInt("soundOff")!=1 && level == 5)
		{
			audio.loop=true;
			audio.Play();
		}
		if(PlayerPrefs.GetInt("soundOff")!=1 && level == 6)
		{
			audio.loop=true;
			audio.Play();
		}
	}
	
	void Update () {
		// The cast truncates toward zero, so 7.9 seconds shows and multiplies as 7.
		timeDisplay = (int)timeInstance.myTimer;
		
		//for mouse;  look at tags to find out what has been clicked(touched) and add to score etc;
		if (Input.touchCount > 0)
		{
			
			if(Input.GetTouch(0).phase==TouchPhase.Began)
			{
				// A zero direction makes this a point test: it returns whatever 2D collider lies
				// under the first touch's world position.
				RaycastHit2D hit=Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position),Vector2.zero);
				if(hit.collider!=null && hit.collider.tag=="waspTemp"){
					// Popups always spawn at the same fixed world position, not at the touch, and
					// each removes itself after half a second.
					GameObject clone=Instantiate(textPrefab,new Vector3(-3.74f,22.3f,-4),Quaternion.identity) as GameObject;
					Destroy(clone,0.5f);
					
				}
				else if (hit.collider!=null && hit.collider.tag=="butter"){
					// The touched butterfly is removed after 0.1 seconds, and each one costs 50
					// points; score has no floor, so it can go negative.
					Destroy(hit.transform.gameObject, 0.1f);
					GameObject clone=Instantiate(buttertextPrefab,new Vector3(-3.74f,22.3f,-4),Quaternion.identity) as GameObject;
					Destroy(clone,0.5f);
					score=score-50;
				}
			}	
		}//end for mouse
	}//end update function

	void OnGUI ()
	{
		// Depth 0 decides where this script's GUI is drawn relative to other OnGUI scripts.
		GUI.depth = 0;
		
		// Styles are rebuilt on every GUI event, so font size changes made here take effect at
		// once.
		GUIStyle textStyle3 = new GUIStyle();
		textStyle3.fontSize = 60;
		GUIStyle textStyle6 = new GUIStyle();
		textStyle6.fontSize = 150;
		GUIStyle textStyle7 = new GUIStyle();
		textStyle7.fontSize = 90;
		GUIStyle textStyle5 = skinGui.GetStyle("textfield");
		GUIStyle l6Style = skin2Gui.GetStyle("button");
		GUIStyle labelStyle = skin2Gui.GetStyle("label");
		GUIStyle textStyle8 = new GUIStyle();
		textStyle8.fontSize = 40;
		
		//show score and wasps 
		GUI.Label (new Rect (0,0,350,200), score.ToString(), labelStyle);
		GUI.Label (new Rect (360,0,350,200), "Wasps: "+waspCount.ToString(), labelStyle);
		GUI.Label (new Rect (720,0,350,200), "Time: "+timeDisplay.ToString(), labelStyle);

		//if statement to show instructions at level 2 at the beginning of first turn
		if(level == 2)
		{
			// The instruction button stays up until it is pressed; highScore and the logo scene
			// set "healthcheck" back to 0, so it returns on a fresh run.
			if(PlayerPrefs.GetInt ("healthcheck") ==0)
			{
				if(GUI.Button (new Rect (100,250,900,1000), "Kill the Wasps and protect the Butterflies", l6Style))
				PlayerPrefs.SetInt ("healthcheck", 1);
			}
		}		

		//if wasp count is zero, a level is complete
		if (waspCount == 0)
		{
			//multiple time and score for level together
			if(checkOnce==0)
			{
				// With 12 seconds left and a level score of 300, multi is 3600; if the stored
				// total was 1000 it becomes 4600.
				multi=timeDisplay*score;
				tempScore=PlayerPrefs.GetInt("Score")+multi;
				PlayerPrefs.SetInt("Score",tempScore);
				totalscore=PlayerPrefs.GetInt("Score");
				// OnGUI runs several times per frame, and this counter makes sure the level bonus
				// is added to the stored total only once.
				checkOnce=checkOnce+1;
			}
			//show totals on the screen level score, multiplied value and final score
			if(highscoreC==false)
			{
				// An empty label in the textfield style draws the panel behind the summary text.
				GUI.Label (new Rect (150,250,800,600), "", textStyle5);
				GUI.Label (new Rect (300,350,400,300), "Level Score: "+score.ToString(), textStyle3);
				GUI.Label (new Rect (300,450,400,300), "Time x Score: "+multi.ToString(), textStyle3);
				GUI.Label (new Rect (300,550,400,300), "Total Score: "+totalscore.ToString(), textStyle3);
				//if on last level, tell him he's won
				if(level<6)
				{
					// Levels below 6 get "Well Done!"; level 6 is treated as the final one.
					GUI.Label (new Rect (320,650,400,300), "Well Done!", textStyle7);
				}
				else if (level == 6)
				{
					GUI.Label (new Rect (350,650,400,300), "You won!", textStyle8);
				}
			}			
			// The timeout branch below is an else, so clearing the last wasp as the clock reaches
			// zero still counts as completion.
			timeStop = 1;
			
			//for each level show buttons for next level and retry and back to menu and score to next level
			//show different buttons for level 6 as there is no next level
			if(level == 2)
			{
				if(GUI.Button (new Rect(250,970,580,170), "Next Level!", guiInstance))
				{
					// Scene names run one behind the level number: level 2 plays in "Level1", so
					// "Next Level!" loads "Level2" and stores Level 3 with that level's wasp
					// count, time and butterfly count.
					Application.LoadLevel("Level2");
					PlayerPrefs.SetInt("Level",3);
					PlayerPrefs.SetInt("WaspCount",30);
					PlayerPrefs.SetInt("Time",30);
					PlayerPrefs.SetInt("ButterCount",1);
				}
				if(GUI.Button (new Rect(250,1570,570,170), "Retry?", guiInstance))
				{
					Application.LoadLevel("Level1");
					// Takes this level's bonus back off the stored total before the same level is
					// replayed.
					PlayerPrefs.SetInt("Score",(PlayerPrefs.GetInt("Score")-multi));
					PlayerPrefs.SetInt("ButterCount",1);

				}
				if(GUI.Button (new Rect(250,1270,570,170), "Back", guiInstance))
				{
					
					Application.LoadLevel("Advert");
					// Going back resets the stored level, score and wasp count to the level-2
					// starting values.
					PlayerPrefs.SetInt("Level",2);
					PlayerPrefs.SetInt("Score",0);
					PlayerPrefs.SetInt("WaspCount",20);

				}
			}
			
			//level 3
			if(level == 3)
			{
				if(GUI.Button (new Rect(250,970,580,170), "Next Level!", guiInstance))
				{
					// Each later level repeats this pattern with harder settings, for example
					// level 5 stores 100 wasps, 30 seconds and no butterflies for level 6.
					Application.LoadLevel("Level3");
					PlayerPrefs.SetInt("Level",4);
					PlayerPrefs.SetInt("WaspCount",30);
					PlayerPrefs.SetInt("Time",25);
					PlayerPrefs.SetInt("ButterCount",1);


					}
				if(GUI.Button (new Rect(250,1570,580,170), "Retry?", guiInstance))
				{
					Application.LoadLevel("Level2");
					PlayerPrefs.SetInt("Score",(PlayerPrefs.GetInt("Score")-multi));
					PlayerPrefs.SetInt("ButterCount",1);
				}
				if(GUI.Button (new Rect(250,1270,580,170), "Back", guiInstance))
				{
					
					Application.LoadLevel("Advert");
					PlayerPrefs.SetInt("Level",2);
					PlayerPrefs.SetInt("Score",0);
					PlayerPrefs.SetInt("ButterCount",1);
					PlayerPrefs.SetInt("WaspCount",20);					
				}
			}
			
			//level 4
			if(level == 4)
			{
				
				if(GUI.Button (new Rect(250,970,600,170), "Next Level!", guiInstance))
				{
					Application.LoadLevel("Level4");
					PlayerPrefs.SetInt("Level",5);
					PlayerPrefs.SetInt("WaspCount",40);
					PlayerPrefs.SetInt("Time",25);
					PlayerPrefs.SetInt("ButterCount",2);
				}
				if(GUI.Button (new Rect(250,1570,580,170), "Retry?", guiInstance))
				{
					Application.LoadLevel("Level3");
					PlayerPrefs.SetInt("Score",(PlayerPrefs.GetInt("Score")-multi));
					PlayerPrefs.SetInt("ButterCount",1);
				}
				if(GUI.Button (new Rect(250,1270,580,170), "Back", guiInstance))
				{
					
					Application.LoadLevel("Advert");
					PlayerPrefs.SetInt("Level",2);
					PlayerPrefs.SetInt("Score",0);
					PlayerPrefs.SetInt("ButterCount",1);
					PlayerPrefs.SetInt("WaspCount",20);

				}
			}
			
			//level 5
			if(level == 5)
			{
				if(GUI.Button (new Rect(250,970,580,170), "Next Level!", guiInstance))
				{
					Application.LoadLevel("Level5");
					PlayerPrefs.SetInt("Level",6);
					PlayerPrefs.SetInt("WaspCount",100);
					PlayerPrefs.SetInt("Time",30);
					PlayerPrefs.SetInt("ButterCount",0);
				}
				if(GUI.Button (new Rect(250,1570,580,170), "Retry?", guiInstance))
				{
					Application.LoadLevel("Level4");
					PlayerPrefs.SetInt("Score",(PlayerPrefs.GetInt("Score")-multi));
					PlayerPrefs.SetInt("ButterCount",2);
				}
				if(GUI.Button (new Rect(250,1270,580,170), "Back", guiInstance))
				{
					
					Application.LoadLevel("Advert");
					PlayerPrefs.SetInt("Level",2);
					PlayerPrefs.SetInt("Score",0);
					PlayerPrefs.SetInt("ButterCount",1);
					PlayerPrefs.SetInt("WaspCount",20);
				}			
			}
			
			//level 6
			if(level == 6)
			{
				//if there are no high scores set them 
				if(PlayerPrefs.GetInt("Hscore1") ==null)
				{
					highscoreC=true;
					pname=GUI.TextField(new Rect(140,600,800,300), pname, guiInstance);
					// The name field and submit button appear only when the total beats a stored
					// score, and setting highscoreC hides the summary panel while the player
					// enters a name.
					if(GUI.Button(new Rect(250,970,580,170), "Submit score", guiInstance) && !functioncheck) 
					{
						highScore(totalscore, pname);
						functioncheck=true;
					}
				}
				//check if the score is higher than existing highscores and if it is put it into highscore at appropriate position
				else if(totalscore >PlayerPrefs.GetInt("Hscore1"))
				{
					// Totals are compared against the first, second and then third stored score,
					// and the first slot they beat decides that the entry form is shown.
					highscoreC=true;
					pname=GUI.TextField(new Rect(140,600,800,300), pname, guiInstance);
					if(GUI.Button(new Rect(250,970,580,170), "Submit score", guiInstance)&& !functioncheck) 
					{
						highScore(totalscore, pname);
						functioncheck=true;
					}
				}
				else if(totalscore >PlayerPrefs.GetInt("Hscore2"))
				{
					highscoreC=true;
					pname=GUI.TextField(new Rect(140,600,800,300), pname, guiInstance);
					if(GUI.Button(new Rect(250,970,580,170), "Submit score", guiInstance)&& !functioncheck) 
					{
						highScore(totalscore, pname);
						functioncheck=true;
					}
				}
				else if(totalscore >PlayerPrefs.GetInt("Hscore3"))
				{
					highscoreC=true;
					pname=GUI.TextField(new Rect(250,600,800,300), pname, guiInstance);
					if(GUI.Button(new Rect(250,970,580,170), "Submit score", guiInstance)&& !functioncheck) 
					{
						highScore(totalscore, pname);
						functioncheck=true;
					}
				}
				//buttons for back to menu and retry where toatl score isn't high score
				if(GUI.Button (new Rect(250,1570,580,170), "Retry?", guiInstance))
				{
					// Retry and Back appear on level 6 whether or not a high score was entered;
					// Back here goes to "MainMenu" rather than "Advert".
					Application.LoadLevel("Level5");
					PlayerPrefs.SetInt("Score",(PlayerPrefs.GetInt("Score")-multi));
					PlayerPrefs.SetInt("ButterCount",0);
				}
				if(GUI.Button (new Rect(250,1270,580,170), "Back", guiInstance))
				{
					
					Application.LoadLevel("MainMenu");
					PlayerPrefs.SetInt("Level",2);
					PlayerPrefs.SetInt("Score",0);
					PlayerPrefs.SetInt("ButterCount",1);
					PlayerPrefs.SetInt("WaspCount",20);	
				}	
			}
		}
		
		//if timer has hit zero, stop and end game message
		else if (timeInstance.myTimer<=0)
		{
			// Time has run out with wasps still alive: spawning is zeroed, destroyWasps is
			// flagged, and only Retry and Back are offered, so no bonus is added.
			totalwaspInstance.spawnTotal=0;
			destroyWasps=1;
			GUI.Label (new Rect (150,250,800,600), "", textStyle5);
			GUI.Label (new Rect (350,650,400,300), "Bad Luck!", textStyle7);
			GUI.Label (new Rect (420,350,400,300), "Score: "+score.ToString (), textStyle3);
			//for levels retry and back buttons
			if(level == 2)
			{
				if(GUI.Button (new Rect(250,1270,570,170), "Retry?", guiInstance))
				{
					Application.LoadLevel("Level1");
					// Each failure Retry applies the same subtraction of multi as the completion
					// Retry buttons.
					PlayerPrefs.SetInt("Score",(PlayerPrefs.GetInt("Score")-multi));
				}
				if(GUI.Button (new Rect(250,970,570,170), "Back", guiInstance))
				{
					PlayerPrefs.SetInt("Level",2);
					PlayerPrefs.SetInt("Score",0);	
					PlayerPrefs.SetInt("ButterCount",1);
					PlayerPrefs.SetInt("WaspCount",20);	
					Application.LoadLevel("Advert");
				}
			}
			if(level == 3)
			{
				if(GUI.Button (new Rect(250,1270,570,170), "Retry?", guiInstance))
				{
					Application.LoadLevel("Level2");
					PlayerPrefs.SetInt("Score",(PlayerPrefs.GetInt("Score")-multi));
				}
				if(GUI.Button (new Rect(250,970,570,170), "Back", guiInstance))
				{
					PlayerPrefs.SetInt("Level",2);
					PlayerPrefs.SetInt("Score",0);	
					PlayerPrefs.SetInt("ButterCount",1);
					PlayerPrefs.SetInt("WaspCount",20);	
					Application.LoadLevel("Advert");
				}
			}
			if(level ==4)
			{
				if(GUI.Button (new Rect(250,1270,570,170), "Retry?", guiInstance))
				{
					Application.LoadLevel("Level3");
					PlayerPrefs.SetInt("Score",(PlayerPrefs.GetInt("Score")-multi));
				}
				if(GUI.Button (new Rect(250,970,570,170), "Back", guiInstance))
				{
					PlayerPrefs.SetInt("Level",2);
					PlayerPrefs.SetInt("Score",0);	
					PlayerPrefs.SetInt("ButterCount",1);
					PlayerPrefs.SetInt("WaspCount",20);	
					Application.LoadLevel("Advert");
				}
			}	
			if(level == 5)
			{
				if(GUI.Button (new Rect(250,1270,570,170), "Retry?", guiInstance))
				{
					Application.LoadLevel("Level4");
					PlayerPrefs.SetInt("Score",(PlayerPrefs.GetInt("Score")-multi));
				}
				if(GUI.Button (new Rect(250,970,570,170), "Back", guiInstance))
				{
					PlayerPrefs.SetInt("Level",2);
					PlayerPrefs.SetInt("Score",0);	
					PlayerPrefs.SetInt("ButterCount",1);
					PlayerPrefs.SetInt("WaspCount",20);	
					Application.LoadLevel("Advert");
				}
			}	
			if(level == 6)
			{
				if(GUI.Button (new Rect(250,1270,570,170), "Retry?", guiInstance))
				{
					Application.LoadLevel("Level5");
					PlayerPrefs.SetInt("Score",(PlayerPrefs.GetInt("Score")-multi));
				}
				if(GUI.Button (new Rect(250,970,570,170), "Back", guiInstance))
				{
					PlayerPrefs.SetInt("Level",2);
					PlayerPrefs.SetInt("Score",0);	
					PlayerPrefs.SetInt("ButterCount",1);
					PlayerPrefs.SetInt("WaspCount",20);	
					Application.LoadLevel("Advert");
				}
			}	
		}
	}		
		//highscore function to update if new high score is entered
		public void highScore(int totalscore, string pname)
		{
			if(PlayerPrefs.GetInt("Hscore1") ==null)
			{
				highscoreC=true;		
				PlayerPrefs.SetInt("Hscore1", totalscore);
				PlayerPrefs.SetString("name1", pname);				
				PlayerPrefs.SetInt("Level",2);
				PlayerPrefs.SetInt("Time",10);
				PlayerPrefs.SetInt("WaspCount",20);
				PlayerPrefs.SetInt("ButterCount",1);
				PlayerPrefs.SetInt("Score",0);
				PlayerPrefs.SetInt("healthcheck", 0);
				PlayerPrefs.SetInt ("NestTotal",4);
				
				Application.LoadLevel("Advert2");
			}
			//check for each high score and reinput it back into position acording to higher score
			else if(totalscore > PlayerPrefs.GetInt("Hscore1"))
			{
				// Beating the top score shifts slots 2 to 3 and 1 to 2 before writing the new
				// entry; names move in the same order so each stays with its score.
				highscoreC=true;
				
				PlayerPrefs.SetInt("Hscore3", PlayerPrefs.GetInt("Hscore2"));
				PlayerPrefs.SetInt("Hscore2", PlayerPrefs.GetInt("Hscore1"));
				PlayerPrefs.SetInt("Hscore1", totalscore);
				PlayerPrefs.SetString("name3", PlayerPrefs.GetString("name2"));
				PlayerPrefs.SetString("name2", PlayerPrefs.GetString("name1"));
				PlayerPrefs.SetString("name1", pname);
				
				// Every successful submission also resets the run to level-2 settings and clears
				// "healthcheck" so the instructions show again.
				PlayerPrefs.SetInt("Level",2);
				PlayerPrefs.SetInt("Time",20);
				PlayerPrefs.SetInt("WaspCount",20);
				PlayerPrefs.SetInt("ButterCount",1);
				PlayerPrefs.SetInt("Score",0);
				PlayerPrefs.SetInt("healthcheck", 0);
				PlayerPrefs.SetInt ("NestTotal",4);
				Application.LoadLevel("Advert2");
			}
			
			else if(totalscore > PlayerPrefs.GetInt("Hscore2"))
			{
				highscoreC=true;
				
				// With stored scores 900, 500 and 200, a total of 600 misses slot 1, so 500 moves
				// to slot 3 and 600 takes slot 2.
				PlayerPrefs.SetInt("Hscore3", PlayerPrefs.GetInt("Hscore2"));
				PlayerPrefs.SetInt("Hscore2", totalscore);
				PlayerPrefs.SetString("name3", PlayerPrefs.GetString("name2"));
				PlayerPrefs.SetString("name2", pname);
				PlayerPrefs.SetInt("Level",2);
				PlayerPrefs.SetInt("Time",20);
				PlayerPrefs.SetInt("WaspCount",20);
				PlayerPrefs.SetInt("ButterCount",1);
				PlayerPrefs.SetInt("Score",0);
				PlayerPrefs.SetInt("healthcheck", 0);
				PlayerPrefs.SetInt ("NestTotal",4);
				
				Application.LoadLevel("Advert2");
			}
			
			else if(totalscore > PlayerPrefs.GetInt("Hscore3"))
			{
				highscoreC=true;
				// Only the third slot is overwritten here; a total that beats none of the three
				// changes nothing and loads no scene.
				PlayerPrefs.SetInt("Hscore3", totalscore);
				PlayerPrefs.SetString("name3", pname);
				
				PlayerPrefs.SetInt("Level",2);
				PlayerPrefs.SetInt("Time",20);
				PlayerPrefs.SetInt("WaspCount",20);
				PlayerPrefs.SetInt("ButterCount",1);
				PlayerPrefs.SetInt("Score",0);
				PlayerPrefs.SetInt("healthcheck", 0);
				PlayerPrefs.SetInt ("NestTotal",4);
				
				Application.LoadLevel("Advert2");
				}

		}//end highscore	
	
	void Main ()
	{
		//retrieve total wasp count for level, level number, total time for level
		waspCount=PlayerPrefs.GetInt("WaspCount");
		// Both the spawner and the timer must be components on a GameObject named "mainCamera",
		// otherwise these references end up null.
		totalwaspInstance= GameObject.Find("mainCamera").GetComponent(typeof(startScript)) as startScript;
		timeInstance = GameObject.Find("mainCamera").GetComponent(typeof(countdownTime)) as countdownTime;
		timeDisplay=PlayerPrefs.GetInt("Time");
		level=PlayerPrefs.GetInt("Level");
		//screen size
		Screen.SetResolution (1080, 1920, true, 60);
		
		// Starts the name field with prompt text that the player types over.
		pname="Enter your name";
		
	}
}//end end
