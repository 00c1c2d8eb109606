/*
 * Pressing Escape on any frame loads the scene named alkuscene.
 */
using UnityEngine;
using System;

[System.Serializable]
public class esctomenu : MonoBehaviour {

	public virtual void Start() {}

	public virtual void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("alkuscene");
		}
	}

	public virtual void Main() {}
}
