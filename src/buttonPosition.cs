using UnityEngine;
using System;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class buttonPosition : MonoBehaviour {
	public float buttonSize = 1;
	private Rect startInset;

	public virtual void Start() {
		startInset = this.GetComponent<GUITexture>().pixelInset;
	}

	public virtual void Update() {
		// The inset it had at Start, scaled by buttonSize about the same centre.
		var width = startInset.width * buttonSize;
		var height = startInset.height * buttonSize;
		this.GetComponent<GUITexture>().pixelInset = new Rect(startInset.x + (startInset.width - width) / 2, startInset.y + (startInset.height - height) / 2, width, height);
	}

	public virtual void Main() {}
}
