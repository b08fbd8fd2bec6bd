/*
 * Tracks four tappable nests, each with its own health, hit animation and one-shot flag. Every
 * frame nestTouch raycasts the first touch on the frame it begins. A hit on a nest tagged "nest"
 * through "nest4" vibrates unless vibration is turned off, plays the hit clip, lowers that nest's
 * health by one and pulses its Animator. At zero health the nest is flagged, made to fall with
 * gravity, destroyed after 0.8 s and taken off nestTotal. Once nestTotal reaches zero, guiscript's
 * wasp count is set from startScript.remaining and further wasp spawning is zeroed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class nestScript : MonoBehaviour {
	/// <summary>
	/// Hit points for nest1 to nest4 in order; Start sets each to 15, so a nest falls on its
	/// fifteenth tap.
	/// </summary>
	float nestHealth;
	float nestHealth2;
	float nestHealth3;
	float nestHealth4;
	public AudioClip nestHit;
	public startScript remInstance;
	public guiscript guiInstance;
	public int nestTotal;
	public GameObject nest1;
	public GameObject nest2;
	public GameObject nest3;
	public GameObject nest4;
	public Animator anim;
	public Animator anim2;
	public Animator anim3;
	public Animator anim4;

	/// <summary>
	/// Set when the matching nest dies and tested before any tap handling, so a falling nest
	/// neither takes damage nor lowers nestTotal a second time.
	/// </summary>
	public bool check1;
	public bool check2;
	public bool check3;
	public bool check4;

	public nestScript ()
	{
		// Starts equal to the number of nests; each nest's death subtracts one.
		nestTotal = 4;
	}

	public virtual void Start ()
	{
		nestHealth = 15;
		nestHealth2 = 15;
		nestHealth3 = 15;
		nestHealth4 = 15;
	}

	public virtual void Update ()
	{
		nestTouch ();
	}

	public virtual void nestTouch ()
	{
		if (Input.touchCount > 0) {
			RaycastHit2D hit;
			// Only the first touch counts, and only on the frame it begins, so holding a finger
			// down does not keep dealing damage.
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				// With a zero-length direction the raycast acts as a point test at the touched
				// world position.
				hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.GetTouch (
						0).position), Vector2.zero);
				if (hit.collider != null && hit.collider.tag == "nest" && !check1) {
					if (PlayerPrefs.GetInt ("vibrateOff") != 1) {
						Handheld.Vibrate ();
					}
					nest1.audio.PlayOneShot (nestHit);
					nestHealth -= 1;
					StartCoroutine (animat ());
					if (nestHealth <= 0 && !check1) {
						check1 = true;
						// The 0.8 s delay leaves time for the nest to fall before its object is
						// removed.
						Destroy (hit.transform.gameObject, 0.8f);
						nestTotal--;
						nest1.rigidbody2D.gravityScale = 5;
					}
				}
				if (hit.collider != null && hit.collider.tag == "nest2" && !check2) {
					if (PlayerPrefs.GetInt ("vibrateOff") != 1) {
						Handheld.Vibrate ();
					}
					nest2.audio.PlayOneShot (nestHit);
					nestHealth2 -= 1;
					StartCoroutine (animat2 ());
					if (nestHealth2 <= 0 && !check2) {
						check2 = true;
						Destroy (hit.transform.gameObject, 0.8f);
						nestTotal--;
						nest2.rigidbody2D.gravityScale = 5;
					}
				}
				if (hit.collider != null && hit.collider.tag == "nest3" && !check3) {
					if (PlayerPrefs.GetInt ("vibrateOff") != 1) {
						Handheld.Vibrate ();
					}
					nest3.audio.PlayOneShot (nestHit);
					nestHealth3 -= 1;
					StartCoroutine (animat3 ());
					if (nestHealth3 <= 0 && !check3) {
						check3 = true;
						Destroy (hit.transform.gameObject, 0.8f);
						nestTotal--;
						nest3.rigidbody2D.gravityScale = 5;
					}
				}
				if (hit.collider != null && hit.collider.tag == "nest4" && !check4) {
					if (PlayerPrefs.GetInt ("vibrateOff") != 1) {
						Handheld.Vibrate ();
					}
					nest4.audio.PlayOneShot (nestHit);
					nestHealth4 -= 1;
					StartCoroutine (animat4 ());
					if (nestHealth4 <= 0 && !check4) {
						check4 = true;
						Destroy (hit.transform.gameObject, 0.8f);
						nestTotal--;
						nest4.rigidbody2D.gravityScale = 5;
					}
				}
			}
		}
		// This runs every frame after the last nest dies, so spawnTotal stays at zero and
		// waspCount keeps following remaining.
		if (nestTotal <= 0) {
			guiInstance.waspCount = (int)remInstance.remaining;
			remInstance.spawnTotal = 0;
		}
	}

	/// <summary>
	/// Holds the "Hit" flag for one second so the animator can play its hit state; animat2 to
	/// animat4 do the same for the other nests.
	/// </summary>
	public virtual IEnumerator animat ()
	{
		anim.SetBool ("Hit", true);
		yield return new WaitForSeconds (1);
		anim.SetBool ("Hit", false);
	}

	public virtual IEnumerator animat2 ()
	{
		anim2.SetBool ("Hit", true);
		yield return new WaitForSeconds (1);
		anim2.SetBool ("Hit", false);
	}

	public virtual IEnumerator animat3 ()
	{
		anim3.SetBool ("Hit", true);
		yield return new WaitForSeconds (1);
		anim3.SetBool ("Hit", false);
	}

	public virtual IEnumerator animat4 ()
	{
		anim4.SetBool ("Hit", true);
		yield return new WaitForSeconds (1);
		anim4.SetBool ("Hit", false);
	}

	public virtual void Main ()
	{
		// Both controllers come from the object named "mainCamera", and each nest is found by its
		// tag, which must match the tags tested in nestTouch.
		remInstance = GameObject.Find ("mainCamera").GetComponent (typeof(startScript)) as startScript;
		guiInstance = GameObject.Find ("mainCamera").GetComponent (typeof(guiscript)) as guiscript;
		nest1 = GameObject.FindGameObjectWithTag ("nest");
		nest2 = GameObject.FindGameObjectWithTag ("nest2");
		nest3 = GameObject.FindGameObjectWithTag ("nest3");
		nest4 = GameObject.FindGameObjectWithTag ("nest4");
		anim = nest1.GetComponent (typeof(Animator)) as Animator;
		anim2 = nest2.GetComponent (typeof(Animator)) as Animator;
		anim3 = nest3.GetComponent (typeof(Animator)) as Animator;
		anim4 = nest4.GetComponent (typeof(Animator)) as Animator;
	}
}
