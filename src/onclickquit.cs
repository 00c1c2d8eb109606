/*
 * Clicking this object's collider quits the application; Application.Quit has no effect in the
 * editor.
 */
using UnityEngine;
using System;

[System.Serializable]
public class onclickquit : MonoBehaviour {

	public virtual void Start() {}

	public virtual void Update() {}

	public virtual void OnMouseDown() {
		Application.Quit();
	}

	public virtual void Main() {}
}
