/*
 * Pushes the body left every frame with a random force between minForce and maxForce, and moves it
 * to x = 35 once it passes left of minX.
 */
using UnityEngine;

[System.Serializable]
public class cloudmovement : MonoBehaviour {
public float minForce = 1f;
public float maxForce = 1f;
public float minX;
public float maxX;
public float minY;
public float maxY;

void Start () {
}
	
void Update () {
		Push();
		Teleport();
}

void Push() {
		float move = Random.Range(minForce, maxForce);
		
    	rigidbody2D.AddForce(move * new Vector2(-1, 0));
}
void Teleport() {
	float posX = transform.position.x;
	if(posX < minX) {
			transform.position = new Vector3 (35, transform.position.y,transform.position.z);
		}
}
void Main () {
	}
}
