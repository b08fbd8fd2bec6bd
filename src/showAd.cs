/*
 * Five seconds after start, shows an ad if one is ready, then loads the MainMenu scene; a second
 * coroutine pings a fixed address to set a connection flag.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;
using System.Collections.Generic;

public class showAd : MonoBehaviour {
	
	bool adCheck;
	bool thereIsConnection;
	
	private void Start()
	{

		StartCoroutine (TestConnection ());
		StartCoroutine (ShowAdAndLeave ());
	}
	
	IEnumerator TestConnection()
	{
		Ping ping = new Ping ("74.125.79.99");
		
		if (ping.time < 2) {
			thereIsConnection = true;
		}
		yield return null;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	IEnumerator ShowAdAndLeave()
	{

		yield return new WaitForSeconds(5);
		if (Advertisement.isReady ()) {
			
			Advertisement.Show();
		}
		// Runs whether or not an ad was shown.
		Application.LoadLevel("MainMenu");
	}
}
