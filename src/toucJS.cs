/*
 * Handles taps on wasps in level play. A tap that begins on an object tagged "waspTemp" vibrates
 * unless vibration is off and destroys the wasp. It leaves a squish effect for one second, adds 10
 * to the guiscript score and lowers both its waspCount and startScript.remaining by one. Main
 * finds both controllers on the "mainCamera" object.
 */
using UnityEngine;

[System.Serializable]
public class toucJS : MonoBehaviour {
	public float speed;
	public float score;
	public GameObject squishPrefab;
	public RaycastHit2D hit;
	public guiscript scoreInstance;

	public GameObject splatText;
	public float splatTextLocY;
	public float splatTextLocX;
	public GameObject instance;
	public float touchCheck;
	public startScript remInstance;
	
	public toucJS ()
	{
		speed = 4;
		hit = default (RaycastHit2D);
		splatTextLocY = 22;
		splatTextLocX = -10;
	}
	
	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		if (Input.touchCount > 0) {
			RaycastHit2D hit;
			// Only the first frame of a touch counts, so one tap can kill at most one wasp.
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.GetTouch (
						0).position), Vector2.zero);
				if (hit.collider != null && hit.collider.tag == "waspTemp") {
					if (PlayerPrefs.GetInt ("vibrateOff") != 1) {
						Handheld.Vibrate ();
					}
					Destroy (hit.transform.gameObject);
					scoreInstance.score += 10;
					scoreInstance.waspCount -= 1;
					instance = Instantiate (squishPrefab, hit.transform.position, hit.transform.rotation) as GameObject;
					Destroy (instance.gameObject, 1);
					remInstance.remaining -= 1;
				}
			}
		}
	}

	public virtual void Main ()
	{
	scoreInstance = GameObject.Find ("mainCamera").GetComponent (typeof(guiscript)) as guiscript;
		remInstance = GameObject.Find ("mainCamera").GetComponent (typeof(startScript)) as startScript;
	}
}
