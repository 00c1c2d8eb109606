/*
 * Clicking this object's collider loads the scene named alkuscene.
 */
using UnityEngine;
using System;

[System.Serializable]
public class exittomenu : MonoBehaviour {

	public virtual void Start() {}

	public virtual void Update() {}

	public virtual void OnMouseDown() {
		Application.LoadLevel("alkuscene");
	}

	public virtual void Main() {}
}
