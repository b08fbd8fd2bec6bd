/*
 * Plays clip bd once when Main runs, unless the "soundOff" preference is 1.
 */
using UnityEngine;

[System.Serializable]
public class waspSound : MonoBehaviour {
	public AudioClip bd;

	public virtual void Main ()
	{
		
		if (PlayerPrefs.GetInt ("soundOff") != 1) {
			audio.PlayOneShot (bd);
		}
	}
}
