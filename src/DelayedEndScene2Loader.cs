/*
 * Waits one second after the object starts, then replaces the current scene with the one named
 * endscene2.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class DelayedEndScene2Loader : MonoBehaviour {

	public virtual IEnumerator Start() {
		yield return new WaitForSeconds(1);
		Application.LoadLevel("endscene2");
	}

	public virtual void Update() {}

	public virtual void Main() {}
}
