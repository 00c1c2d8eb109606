/*
 * Blanks the text of the GUI text on this object on every frame.
 */
using UnityEngine;
using System;

[System.Serializable]
[RequireComponent(typeof(GUIText))]
public class clearText : MonoBehaviour {

	public virtual void Start() {}

	public virtual void Update() {
		this.GetComponent<GUIText>().text = String.Empty;
	}

	public virtual void Main() {}
}
