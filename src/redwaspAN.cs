/*
 * Makes a red wasp face left or right at random, once on Start and again each time a random timer
 * of 1 to 5 seconds runs out. The object destroys itself three seconds after Start.
 */
using UnityEngine;

[System.Serializable]
public class redwaspAN : MonoBehaviour {
	public Animator anim;
	public float timer;

	public virtual void Start ()
	{
		waspAnim ();
		Destroy (gameObject, 3);
	}

	public virtual void Update ()
	{
		timer -= Time.deltaTime;
		if (timer <= 0) {
			waspAnim ();
			timer = Random.Range (1f, 5f);
		}
	}

	public virtual void waspAnim ()
	{
		// r falls between 0 and 10, so each side comes up about half the time, and exactly 5
		// counts as Left.
		float r = Random.Range (0f, 10f);
		if (r <= 5) {
			anim.SetBool ("Left", true);
			anim.SetBool ("Right", false);
		}
		if (r > 5) {
			anim.SetBool ("Right", true);
			anim.SetBool ("Left", false);
		}
	}

	public virtual void Main ()
	{
		anim = GetComponent (typeof(Animator)) as Animator;
		timer = Random.Range (1f, 5f);
	}
}
