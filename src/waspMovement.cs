/*
 * Pushes a 2D rigidbody at start and again every DirChangeInterval seconds, with a random strength
 * and direction.
 */
using UnityEngine;

public class waspMovement : MonoBehaviour {
	public float minForce = 5f;
	public float maxForce = 10f;
	
	public float DirChangeInterval = 1f;
	private float dirChangeInterval;
	
	
	void Start () {
		dirChangeInterval = DirChangeInterval;
		Push ();
	}
	
	void Update () {
		dirChangeInterval -= Time.deltaTime;
		
		
		if (dirChangeInterval < 0) {
			Push ();
			dirChangeInterval = DirChangeInterval;
		}
	}
	
	void Push()
	{
		float force = Random.Range(minForce, maxForce);
		// The components are not normalized, so the vector's length, up to about 1.41, also scales
		// the force.
		float forceX = Random.Range(-1f,1f);
		float forceY = Random.Range(-1f,1f);
		rigidbody2D.AddForce(force*(new Vector2(forceX,forceY)));
	}
}
