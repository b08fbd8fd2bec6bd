/*
 * Five seconds after start, shows an ad if one is ready and then loads the HighScore scene, while
 * a parallel coroutine pings a fixed address to set a connection flag.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

public class showAd2 : MonoBehaviour {
	
	bool adCheck;
	bool thereIsConnection;
	private void Start()
	{

		StartCoroutine (ShowAdAndLeave ());
		StartCoroutine (testConnection ());
	}

	IEnumerator testConnection()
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
		Application.LoadLevel("HighScore");
	}
}
