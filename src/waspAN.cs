/*
 * Makes a wasp face left or right at random, once on Start and again whenever a timer of 1 to 5
 * seconds runs out. Unlike redwaspAN, it does not destroy itself.
 */
using UnityEngine;

[System.Serializable]
public class waspAN : MonoBehaviour {
	public Animator anim;
	public float timer;

	public virtual void Start ()
	{
		waspAnim ();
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
		// Each side has an equal chance, and exactly 5 counts as Left.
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
