/*
 * Shows the logo for four seconds, then loads the main menu and writes the level-2 starting values
 * (level, time, wasps, butterflies, score, instructions flag, nest total) into PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class logoLoad : MonoBehaviour {
    
   
    
    // Use this for initialization
    IEnumerator Start () {
        // Start is a coroutine here, so it can wait without blocking the frame.
        yield return new WaitForSeconds(4);
        Application.LoadLevel("MainMenu");
		PlayerPrefs.SetInt("Level",2);
		PlayerPrefs.SetInt("Time",20);
		PlayerPrefs.SetInt("WaspCount",20);
		PlayerPrefs.SetInt("ButterCount",1);
		PlayerPrefs.SetInt("Score",0);
		PlayerPrefs.SetInt("healthcheck", 0);
		PlayerPrefs.SetInt ("NestTotal",4);
    }
	
	
	void Main () {
	
	}
}
