/*
 * Spawns wasps (brick) and a second prefab (brick3) at random positions once the "healthcheck"
 * preference is 1. Update starts both coroutines on every frame, but the spawna and spawnb flags
 * let only the first of each get past its checks, so each wave runs once. Counts come from the
 * "WaspCount" and "ButterCount" preferences read in Main.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class startScript : MonoBehaviour {
	public Transform brick;
	public Transform brick2;
	public Transform brick3;
	public float spawnWait;
	public float startWait;
	public float spawnTotal;
	public float waveWait;
	public int test;
	public int test2;
	
	public float spawnBTotal;
	public float waveWait2;
	public float spawnWait2;
	public float startWait2;

	public float spawna;
	public float spawnb;

	public float remaining;
	
	
	public virtual void Update ()
	{
		StartCoroutine (spawnWaves ());
		StartCoroutine (spawnWavesB ());
	}

	public virtual IEnumerator spawnWaves ()
	{
		if (PlayerPrefs.GetInt ("healthcheck") == 1) {
			// The flag is set before the first yield, so coroutines started on later frames see 1
			// and end at once.
			if (spawna == 0) {
				// No wasps spawn while the stored "NestTotal" preference is 0.
				if (PlayerPrefs.GetInt ("NestTotal") != 0) {
					spawna = 1;
					yield return new WaitForSeconds (startWait);
					// Runs spawnTotal times: with spawnTotal 5, i goes from 0 to 4.
					for (int i = 0; i <= spawnTotal -1; i++) {
						float Rx = Random.Range (-8f, 10f);
						float Ry = Random.Range (-15f, 15f);
						Instantiate (brick, new Vector2 (Rx, Ry), Quaternion.identity);
						// remaining counts every spawned wasp; taps subtract from it.
						remaining += 1;
						// Both bounds are equal, so the gap between spawns is always 0.5 s and the
						// wave wait is 0 s.
						spawnWait = Random.Range (0.5f, 0.5f);
						waveWait = Random.Range (0f, 0f);
						yield return new WaitForSeconds (spawnWait);
					}
					yield return new WaitForSeconds (waveWait);
				}
			}
		}
	}

	public virtual IEnumerator spawnWavesB()
	{
		if (PlayerPrefs.GetInt ("healthcheck") == 1) {
			if (spawnb == 0) {
				// The second prefab never spawns when the "Level" preference is 6.
				if (PlayerPrefs.GetInt ("Level") != 6) {
					spawnb = 1;
					yield return new WaitForSeconds (startWait2);
					for (int i = 0; i <= spawnBTotal -1; i++) {
						float Rx2 = Random.Range (-11f, 11f);
						float Ry2 = Random.Range (-18f, -20f);
						Instantiate (brick3, new Vector2 (Rx2, Ry2), Quaternion.identity);
						spawnWait2 = Random.Range (1f, 5f);
						waveWait2 = Random.Range (5f, 10f);
						yield return new WaitForSeconds (spawnWait2);
					}
				}
			}
		}
	}

	public virtual void Main ()
	{
		// nestScript also sets spawnTotal to zero once every nest is gone.
		spawnTotal = PlayerPrefs.GetInt ("WaspCount");
		startWait = 1;
		spawnBTotal = PlayerPrefs.GetInt ("ButterCount");
		startWait2 = Random.Range (1f, 5f);
	}
}
