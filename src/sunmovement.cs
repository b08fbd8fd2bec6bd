/*
 * Spins the object about its z axis at 20 degrees per second, scaled by frame time so the speed
 * does not depend on frame rate.
 */
using UnityEngine;

[System.Serializable]
public class sunmovement : MonoBehaviour {
	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		transform.Rotate (0, 0, 20 * Time.deltaTime);
	}

	public virtual void Main ()
	{
	}
}
