/*
 * Runs the timed Swarm mode. Start picks one of five looping tracks, starts two spawn coroutines
 * and a once-per-second score tick. The countdown myTimer starts at 10 s; tapping a wasp adds 0.5
 * s and a red wasp adds 5 s. When the countdown reaches zero, spawnStop freezes the clock, the
 * score and spawning. OnGUI then shows the seconds survived and a name box, and submitting saves
 * the result to a three-entry high-score table in PlayerPrefs and loads the "Advert2" scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class swarmScript : MonoBehaviour {
	public Transform brick;
	public Transform brick2;
	public float startWait;
	public float waveWait;
	public float spawnWait;
	public float spawnWait2;
	public float myTimer;
	public GameObject instance;
	public GameObject squishPrefab;
	public GUIStyle instanceGui;
	public GUIStyle instanceGui2;
	public GUIStyle instanceGui3;
	public GUIStyle instanceGui4;
	public int scoreTimer;
	/// <summary>
	/// Set once myTimer runs out and not cleared in this class; waspDestroy also reads it to remove
	/// spawned wasps.
	/// </summary>
	public bool spawnStop;
	public int incrementTime;
	public int incrementBy;
	public bool plusscore;
	
	public AudioClip startSong;
	public AudioClip startSong2;
	public AudioClip startSong3;
	public AudioClip startSong4;
	public AudioClip startSong5;

	public string pname;
	
	public swarmScript ()
	{
		startWait = 1f;
		incrementTime = 1;
		incrementBy = 1;
		// Placeholder name; OnGUI will not submit a score while the name still equals this text.
		pname = "Enter your name";
	}
	
	
	public virtual void Start ()
	{
		if (PlayerPrefs.GetInt ("soundOff") != 1) {
			// The integer overload excludes the maximum, so r is 1 to 5 and each track has equal
			// odds.
			int r = Random.Range (1, 6);
			
			if (r == 1) {
				audio.loop = true;
				audio.clip = startSong;
				audio.Play ();
			}
			if (r == 2) {
				audio.loop = true;
				audio.clip = startSong2;
				audio.Play ();
			}
			if (r == 3) {
				audio.loop = true;
				audio.clip = startSong3;
				audio.Play ();
			}
			if (r == 4) {
				audio.loop = true;
				audio.clip = startSong4;
				audio.Play ();
			}
			if (r == 5) {
				audio.loop = true;
				audio.clip = startSong5;
				audio.Play ();
			}
		}

		StartCoroutine (spawnWaves ());
		StartCoroutine (spawnWaves2 ());
		myTimer = 10f;
		scoreTimer = 0;
		// Increment runs every incrementTime seconds, starting after the same delay; with both
		// values at 1 the score equals whole seconds survived.
		InvokeRepeating ("Increment", incrementTime, incrementTime);
	}

	public virtual void Update ()
	{
		waspKill ();
		if (spawnStop != true) {
			myTimer -= Time.deltaTime;
		}
		// Once spawnStop is set the countdown no longer decreases, so myTimer stays at or just
		// below zero.
		if (myTimer <= 0) {
			spawnStop = true;
		}
	}

	public virtual IEnumerator spawnWaves ()
	{
		// Up to 1001 passes one second apart; after spawnStop the loop keeps waiting but spawns
		// nothing.
		for (int i = 0; i <= 1000; i++) {
			float Rx = Random.Range (-8f, 12f);
			float Ry = Random.Range (-15f, 15f);
			if (spawnStop != true) {
				Instantiate (brick, new Vector2 (Rx, Ry), Quaternion.identity);
			}
			spawnWait = Random.Range (1f, 1f);
			yield return new WaitForSeconds (spawnWait);
		}
	}

	public virtual IEnumerator spawnWaves2 ()
	{
		// Red wasps (brick2) first appear after 5 s and then come every 10 s.
		yield return new WaitForSeconds (5);
		for (int i = 0; i <= 1000; i++) {
			float Rx = Random.Range (-8f, 12f);
			float Ry = Random.Range (-15f, 15f);
			if (spawnStop != true) {
				Instantiate (brick2, new Vector2 (Rx, Ry), Quaternion.identity);
			}
			spawnWait2 = Random.Range (10f, 10f);
			yield return new WaitForSeconds (spawnWait2);
		}
	}

	public virtual void waspKill ()
	{
		if (Input.touchCount > 0) {
			RaycastHit2D hit;
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.GetTouch (
						0).position), Vector2.zero);
				// The tag decides the reward; tapped objects with any other tag are ignored.
				if (hit.collider != null && hit.collider.tag == "waspTemp") {
					if (PlayerPrefs.GetInt ("vibrateOff") != 1) {
						Handheld.Vibrate ();
					}
					Destroy (hit.transform.gameObject);
					instance = Instantiate (squishPrefab, hit.transform.position, hit.transform.rotation) as GameObject;
					Destroy (instance.gameObject, 1);
					// Also flashes the time in the bonus style for half a second. Once time has run
					// out the countdown is frozen, so no time is added.
					if (spawnStop != true) {
						myTimer += 0.5f;
						StartCoroutine (Textscore ());
					}
				}
				else if (hit.collider != null && hit.collider.tag == "redwaspTemp") {
					if (PlayerPrefs.GetInt ("vibrateOff") != 1) {
						Handheld.Vibrate ();
					}
					Destroy (hit.transform.gameObject);
					instance = Instantiate (squishPrefab, hit.transform.position, hit.transform.rotation) as GameObject;
					Destroy (instance.gameObject, 1);
					if (spawnStop != true) {
						// A red wasp gives ten times the time bonus of a normal wasp but does not
						// start the bonus flash.
						myTimer += 5f;
					}
				}
			}
		}
	}

	public virtual void OnGUI ()
	{
		// The style for the end-of-round text is built again on every OnGUI call.
		GUIStyle labelStyle = new GUIStyle();
		labelStyle.fontSize = 60;
		// Style choice: instanceGui3 above 3 s, instanceGui2 at 3 s or less, and instanceGui4
		// while the bonus flash is on. For example, 2.4 s with no flash uses instanceGui2.
		if (myTimer > 3) {
			if (plusscore != true) {
				GUI.Label (new Rect (220, 0, 650, 200), "Time: " + myTimer.ToString ("F1"), instanceGui3);
			} else {
				GUI.Label (new Rect (220, 0, 650, 200), "Time: " + myTimer.ToString ("F1"), instanceGui4);
			}
		} else {
			if (plusscore != true) {
				GUI.Label (new Rect (220, 0, 650, 200), "Time: " + myTimer.ToString ("F1"), instanceGui2);
			} else {
				GUI.Label (new Rect (220, 0, 650, 200), "Time: " + myTimer.ToString ("F1"), instanceGui4);
			}
		}
		// The end panel appears only after the countdown has run out.
		if (myTimer <= 0) {
			pname = GUI.TextField (new Rect (140, 1300, 800, 300), pname, instanceGui);
			if (GUI.Button (new Rect (250, 970, 580, 170), "Submit score", instanceGui)) {
				if (pname != "Enter your name") {
					swarmScore (pname, scoreTimer);
					Application.LoadLevel ("Advert2");
				}
			}
			GUI.Label (new Rect (150, 250, 800, 600), string.Empty, instanceGui);
			GUI.Label (new Rect (320, 350, 400, 300), "You survived for: ", labelStyle);
			GUI.Label (new Rect (510, 450, 400, 300), scoreTimer.ToString(), labelStyle);
			GUI.Label (new Rect (420, 550, 400, 300), "seconds", labelStyle);
		}
	}
	
	public virtual IEnumerator Textscore ()
	{
		plusscore = true;
		yield return new WaitForSeconds (0.5f);
		plusscore = false;
	}

	public virtual void Increment ()
	{
		if (spawnStop != true) {
			scoreTimer = scoreTimer + incrementBy;
		}
	}

	/// <summary>
	/// Inserts a score into the top-three table and shifts lower entries down. An empty first slot
	/// (0) is filled directly, and a tie does not displace an entry. Example: stored scores of 30,
	/// 20 and 10 with a new 25 fail the first test and pass the second, so 20 moves to slot 3, 25
	/// takes slot 2 and 10 drops out.
	/// </summary>
	public virtual void swarmScore (string pname, int scoreTimer)
	{
		// A zero in slot 1 means there is no score yet, so a stored score of 0 still reads as
		// empty.
		if (PlayerPrefs.GetInt ("Sscore1") == 0) {
			PlayerPrefs.SetInt ("Sscore1", scoreTimer);
			PlayerPrefs.SetString ("sname1", pname);
		}
		else if (PlayerPrefs.GetInt ("Sscore1") < scoreTimer) {
			PlayerPrefs.SetInt ("Sscore3", PlayerPrefs.GetInt ("Sscore2"));
			PlayerPrefs.SetString ("sname3", PlayerPrefs.GetString ("sname2"));
			PlayerPrefs.SetInt ("Sscore2", PlayerPrefs.GetInt ("Sscore1"));
			PlayerPrefs.SetString ("sname2", PlayerPrefs.GetString ("sname1"));
			PlayerPrefs.SetInt ("Sscore1", scoreTimer);
			PlayerPrefs.SetString ("sname1", pname);
		}
		else if (PlayerPrefs.GetInt ("Sscore2") < scoreTimer) {
			PlayerPrefs.SetInt ("Sscore3", PlayerPrefs.GetInt ("Sscore2"));
			PlayerPrefs.SetString ("sname3", PlayerPrefs.GetString ("sname2"));
			PlayerPrefs.SetInt ("Sscore2", scoreTimer);
			PlayerPrefs.SetString ("sname2", pname);
		}
		else if (PlayerPrefs.GetInt ("Sscore3") < scoreTimer) {
			PlayerPrefs.SetInt ("Sscore3", scoreTimer);
			PlayerPrefs.SetString ("sname3", pname);
		}
	}
	public virtual void Main ()
	{
		// Requests a fullscreen portrait resolution of 1080×1920 at 60 Hz.
		Screen.SetResolution (1080, 1920, true, 60);
	}
}
