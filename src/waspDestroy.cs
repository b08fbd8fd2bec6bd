/*
 * Removes its object as soon as guiscript.destroyWasps is 1 or the swarm countdown has set
 * spawnStop. Main finds both controllers on "mainCamera"; if either is missing, Update only logs a
 * message each frame.
 */
using UnityEngine;

[System.Serializable]
public class waspDestroy : MonoBehaviour {
	public guiscript guiInstance;
	public swarmScript swarmInstance;
	
	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		// Both tests need both references, so a scene without swarmScript never reaches the
		// destroyWasps check.
		if (guiInstance != null && swarmInstance != null) {
			if (guiInstance.destroyWasps == 1) {
				Destroy (gameObject);
			}
			if (swarmInstance.spawnStop == true) {
				Destroy (gameObject);
			}
		} else {
			Debug.Log ("There is no MyComponent attached to this object");
		}
	}

	public virtual void Main ()
	{
		guiInstance = GameObject.Find ("mainCamera").GetComponent (typeof(guiscript)) as guiscript;
		swarmInstance = GameObject.Find ("mainCamera").GetComponent (typeof(swarmScript)) as swarmScript;
	}
}
