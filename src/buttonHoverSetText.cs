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
		// While hovered, the label follows the mouse, shifted right by offset pixels.
		if ((this.GetComponent<GUITexture>().HitTest(Input.mousePosition) == true)) {
			chooseText.text = textValue;
			var _tmpVar0 = Input.mousePosition.x + offset;
			// pixelOffset is a struct property, so it is copied, edited and assigned back.
			var _tmpVar1 = chooseText.pixelOffset;
			_tmpVar1.x = _tmpVar0;
			chooseText.pixelOffset = _tmpVar1;
			var _tmpVar2 = Input.mousePosition.y;
			var _tmpVar3 = chooseText.pixelOffset;
			_tmpVar3.y = _tmpVar2;
			chooseText.pixelOffset = _tmpVar3;
		}
	}

	public virtual void Main() {}
}
