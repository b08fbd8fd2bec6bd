/*
 * Destroys its own game object five seconds after it starts.
 */
using UnityEngine;

[System.Serializable]
public class destroyLogo : MonoBehaviour {

void Start () {
	Destroy (gameObject,5);

}
void Main () {
	}
}
