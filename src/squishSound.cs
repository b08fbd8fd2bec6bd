/*
 * Plays clip af once when Main runs, unless the "soundOff" preference is 1.
 */
using UnityEngine;

[System.Serializable]
public class squishSound : MonoBehaviour {
	public AudioClip af;

	public virtual void Main ()
	{
	if (PlayerPrefs.GetInt ("soundOff") != 1) {
			audio.PlayOneShot (af);
		}
	}
}
