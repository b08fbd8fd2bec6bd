/*
 * Declares a behaviour whose Update and Main methods are both empty.
 */
using UnityEngine;
[System.Serializable]
public class Master : MonoBehaviour {
	
	void Update() {
	}

	void Main () {
	}
}
