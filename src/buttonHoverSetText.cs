/*
 * While the pointer is over this GUI texture, puts a fixed string into a linked GUI text and moves
 * that text beside the pointer.
 */
using UnityEngine;
using System;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class buttonHoverSetText : MonoBehaviour {
	public GUIText chooseText;
	public string textValue;
	public float offset = 30;

	public virtual void Start() {}

	public virtual void Update() {
		if (this.GetComponent<GUITexture>().HitTest(Input.mousePosition)) {
			chooseText.text = textValue;
			var pixelOffset = chooseText.pixelOffset;
			// With offset 30 and the pointer at x 200, the text is placed at x 230.
			pixelOffset.x = Input.mousePosition.x + offset;
			pixelOffset.y = Input.mousePosition.y;
			chooseText.pixelOffset = pixelOffset;
		}
	}

	public virtual void Main() {}
}
