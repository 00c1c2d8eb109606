/*
 * Starts a one-second wait when the object loads, then switches to the scene named endscene.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class DelayedEndSceneLoader : MonoBehaviour {

	public virtual IEnumerator Start() {
		yield return new WaitForSeconds(1);
		Application.LoadLevel("endscene");
	}

	public virtual void Update() {}

	public virtual void Main() {}
}
