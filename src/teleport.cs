/*
 * Each physics step, wraps the object around a rectangle: crossing one edge on an axis moves it to
 * the opposite edge, with z unchanged.
 */
using UnityEngine;

public class teleport : MonoBehaviour {
	public float minX;
	public float minY;
	
	public float maxX;
	public float maxY;
	
	void FixedUpdate () {
		
		float X = transform.position.x;
		float Y = transform.position.y;
		
		if (X < minX) {
			X=maxX;
		} else if (X > maxX) {
			X=minX;
		}
		
		if (Y< minY) {
			Y=maxY;
		} else if (Y > maxY) {
			Y =minY;
		}
		transform.position = new Vector3 (X,Y, transform.position.z);
	}
}
