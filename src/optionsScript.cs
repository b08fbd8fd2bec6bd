/*
 * Draws the options screen: an empty label drawn in the given style as a backdrop, and a Back
 * button in the same style.
 */
using UnityEngine;

[System.Serializable]
public class optionsScript : MonoBehaviour {
	public GUIStyle guiInstance;

	public virtual void Start ()
	{
	}

	public virtual void OnGUI ()
	{
		GUI.Label (new Rect (200, 150, 800, 1200), string.Empty, guiInstance);
		if (GUI.Button (new Rect (300, 1570, 580, 170), "Back", guiInstance)) {
		}
	}

	public virtual void Main ()
	{
	}
}
