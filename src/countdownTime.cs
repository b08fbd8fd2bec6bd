/*
 * Counts myTimer down by frame time while it is above zero, timeStop on the referenced guiscript
 * isn't 1 and the healthcheck key is 1.
 */
using UnityEngine;

[System.Serializable]
public class countdownTime : MonoBehaviour {

	public guiscript guiInstance;
	public float myTimer;	


	void Update () {
		
		// Setup countdown timer but don't go below 0 seconds
		if (myTimer > 0 && guiInstance.timeStop != 1 && PlayerPrefs.GetInt("healthcheck") == 1) { myTimer -= Time.deltaTime; }
	}	
	void Main () {
		guiInstance = (guiscript)GameObject.Find ("mainCamera").GetComponent (typeof(guiscript));
		myTimer = PlayerPrefs.GetInt ("Time");
	}
}
