/*
 * Copies the Size field into the buttonSize value of the buttonPosition component on the same
 * object on every frame.
 */
using UnityEngine;
using System;

[System.Serializable]
[RequireComponent(typeof(buttonPosition))]
public class buttonSize : MonoBehaviour {
	private buttonPosition buttonPositionScript;
	public float Size = 1;

	public virtual void Start() {
		buttonPositionScript = this.GetComponent<buttonPosition>();
	}

	public virtual void Update() {
		buttonPositionScript.buttonSize = Size;
	}

	public virtual void Main() {}
}
