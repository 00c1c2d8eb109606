/*
 * Plays this object's audio source one second after the object starts.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class playlater : MonoBehaviour {

	public virtual IEnumerator Start() {
		yield return new WaitForSeconds(1);
		this.GetComponent<AudioSource>().Play();
	}

	public virtual void Update() {}

	public virtual void Main() {}
}
