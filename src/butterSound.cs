/*
 * Plays the butterUp clip once whenever something tagged butter collides with this object.
 */
using UnityEngine;

[System.Serializable]
public class butterSound : MonoBehaviour {

public AudioClip butterUp;

void Start () {
}
	
	void Update () {
}
void OnCollisionEnter2D(Collision2D col){
	if(col.gameObject.tag == "butter"){
		audio.PlayOneShot (butterUp);
	}
}
	void Main () {
	}
}
