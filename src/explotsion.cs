/*
 * Plays a half-second explosion each time the shared score first passes another thousand, up to
 * eight times, from 1000 through 8000. Update compares points.score with each threshold, and the
 * matching flag keeps that threshold from firing again.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class explotsion : MonoBehaviour {
	public bool fire = true;
	public bool fire1 = true;
	public bool fire2 = true;
	public bool fire3 = true;
	public bool fire4 = true;
	public bool fire5 = true;
	public bool fire6 = true;
	public bool fire7 = true;

	public virtual void Start() {}

	public virtual void Update() {
		// The checks are strict, so a score of exactly 1000 does not fire, and a jump from 900 to
		// 2500 starts two coroutines in one frame.
		if (fire && points.score > 1000) {
			StartCoroutine(Explosion());
			fire = false;
		}
		if (fire1 && points.score > 2000) {
			StartCoroutine(Explosion());
			fire1 = false;
		}
		if (fire2 && points.score > 3000) {
			StartCoroutine(Explosion());
			fire2 = false;
		}
		if (fire3 && points.score > 4000) {
			StartCoroutine(Explosion());
			fire3 = false;
		}
		if (fire4 && points.score > 5000) {
			StartCoroutine(Explosion());
			fire4 = false;
		}
		if (fire5 && points.score > 6000) {
			StartCoroutine(Explosion());
			fire5 = false;
		}
		if (fire6 && points.score > 7000) {
			StartCoroutine(Explosion());
			fire6 = false;
		}
		if (fire7 && points.score > 8000) {
			StartCoroutine(Explosion());
			fire7 = false;
		}
	}

	public virtual IEnumerator Explosion() {
		gameObject.GetComponent<ParticleSystem>().Play();
		this.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		gameObject.GetComponent<ParticleSystem>().Stop();
	}

	public virtual void Main() {}
}
