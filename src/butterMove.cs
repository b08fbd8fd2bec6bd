/*
 * Drives a body with random pushes every DirChangeInterval seconds and handles its collisions:
 * waspTemp hits play a hit animation and destroy it on the seventh, while reaching topScreen plays
 * a sound unless soundOff is 1, shows a text prefab for half a second, adds 10 seconds to the
 * shared countdown timer and destroys it.
 */
using UnityEngine;

[System.Serializable]
public class butterMove : MonoBehaviour {
	public float minForce = 5f;
	public float maxForce = 10f;
	public float DirChangeInterval = 1f;
	public guiscript scoreInstance;
	public Collision2D col;
	public countdownTime timeInstance;
	public GUISkin skin;
	public GUIStyle skinStyleGui;
	public GameObject buttertextPrefab;
	public GameObject timetextPrefab;
	
	float wasphit;
	
	public Animator anim;
	
	public AudioClip waspUp;
	
	public float dirChangeInterval;
	
	void Start () {
		anim = (Animator)GetComponent(typeof(Animator) );
		dirChangeInterval = DirChangeInterval;
		Push();
	}
	
	void Update () {
	
		// The interval runs down each frame; once negative, the body is pushed again and the
		// countdown restarts.
		dirChangeInterval -= Time.deltaTime;
		if (dirChangeInterval >= 0) return;
		
		Push();
		
		dirChangeInterval = DirChangeInterval;
	}
	
	void Push() {
		float move = Random.Range(minForce, maxForce);
		float moveX = Random.Range(-9f, 9f);
		float moveY = Random.Range(1f, 3f);
		// The vertical part is always positive, so every push has an upward component.
		rigidbody2D.AddForce(move * new Vector2(moveX, moveY));
	}
	void OnCollisionEnter2D ( Collision2D col ) {

	if(col.gameObject.tag == "waspTemp"){
			
			anim.Play("redwasphitanim");
			wasphit+=1;
			if(wasphit == 7) {
				Destroy(gameObject);
				wasphit = 0;
			}
			
		}
	
	else if(col.gameObject.tag == "topScreen"){
			if(PlayerPrefs.GetInt("soundOff") != 1) {
				audio.PlayOneShot(waspUp);
			}
			
			GameObject butterTime = Instantiate(buttertextPrefab,new Vector3(18.532f,22.3f,-4), Quaternion.identity)as GameObject;
			Destroy(butterTime, 0.5f);
			
			timeInstance.myTimer+=10;
			Destroy(gameObject);
		}
	}
	
	void Main () {
	
		scoreInstance = (guiscript)GameObject.Find ("mainCamera").GetComponent (typeof(guiscript));
		timeInstance = (countdownTime)GameObject.Find ("mainCamera").GetComponent (typeof (countdownTime));
		
		skinStyleGui = skin.GetStyle ("textfield");
	}
}
