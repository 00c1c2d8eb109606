/*
 * Stops four named fire particle systems as points.wood falls below 100, 60, 40 and 10.
 */
using UnityEngine;
using System;

[System.Serializable]
public class firedown : MonoBehaviour {

	public virtual void Start() {}

	public virtual void Update() {
		// These are separate checks rather than else-if, so wood at 5 stops all four fires in the
		// same frame.
		if (points.wood < 100) {
			GameObject.Find("Fire_06").GetComponent<ParticleSystem>().Stop();
		}
		if (points.wood < 60) {
			GameObject.Find("Fire_05").GetComponent<ParticleSystem>().Stop();
		}
		if (points.wood < 40) {
			GameObject.Find("Fire_03").GetComponent<ParticleSystem>().Stop();
		}
		if (points.wood < 10) {
			GameObject.Find("Fire_04").GetComponent<ParticleSystem>().Stop();
		}
	}

	public virtual void Main() {}
}
