using UnityEngine;
using UnityEngine.Advertisements;



public class adInit : MonoBehaviour {
	
	
	/// <summary>
	/// The second argument turns test mode off.
	/// </summary>
	private void Start()
	{
		Advertisement.Initialize("YOUR_GAME_ID", false); 
	}
	
	
	
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
