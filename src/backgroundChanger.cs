using UnityEngine;

[System.Serializable]
public class backgroundChanger : MonoBehaviour {
public Sprite scene;
public Sprite scene2;
public Sprite scene3;
public Animator sprite;
public GameObject brick;
public GameObject brick2;
public GameObject brick3;
public GameObject brick5;

void Start () {

		// Wild card for our game world cloud formations e.g. randomized
		// The integer Range excludes its maximum, so this yields 0, 1 or 2, one per layout below.
		int brickSelect = Random.Range(0,3);
		// Add next cloud formation to our worldSpace configuration
		if (brickSelect == 0) {
        	Instantiate (brick, new Vector2 (6.992f, 0.20631f), Quaternion.identity);
    	}
    	// Only this layout spawns two objects.
    	if (brickSelect == 1) {
        	Instantiate (brick2, new Vector2 (7.36561f, 2.68399f), Quaternion.identity);
        	Instantiate (brick5, new Vector2 (7.04791f, -14.60503f), Quaternion.identity);
    	}
    	if (brickSelect == 2) {
        	Instantiate (brick3, new Vector2 (7.732f, 3.2752f), Quaternion.identity);
    	}
}
	
	void Update () {
}
	
	void Main () {
	}
}
