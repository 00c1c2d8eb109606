using UnityEngine;
using System;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
[RequireComponent(typeof(buttonPosition))]

public class buttonClickFlash : MonoBehaviour {
	private float flashStartTime = float.NegativeInfinity;
	private AnimationCurve changeCurve;

	public virtual void Start() {
		// Size offset rises to +0.3 at 0.1 s, dips to -0.1 at 0.3 s and returns to 0 at 0.6 s.
		changeCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.1f, .3f), new Keyframe(0.3f, -0.1f), new Keyframe(0.6f, 0));
	}

	public virtual void Update() {
		if (Input.GetMouseButtonDown(0) && this.GetComponent<GUITexture>().HitTest(Input.mousePosition)) {
			flashStartTime = Time.time;
		}
		var buttonPositionScript = this.GetComponent<buttonPosition>();
		float sizeOffset = 0;
		// Strict > skips the click frame itself, where flashStartTime equals Time.time. The window
		// is the time of the curve's last key.
		if ((Time.time > flashStartTime) && (Time.time < flashStartTime + changeCurve[changeCurve.length - 1].time)) {
			var timeSinceFlashStart = Time.time - flashStartTime;
			sizeOffset = changeCurve.Evaluate(timeSinceFlashStart);
			buttonPositionScript.buttonSize += sizeOffset;
			// At the +0.3 peak this gives 0.59 for redGreenAmount and 0.65 for blueAmount.
			var redGreenAmount = 0.5f + (changeCurve.Evaluate(timeSinceFlashStart) * 0.3f);
			var blueAmount = 0.5f + (changeCurve.Evaluate(timeSinceFlashStart) * 0.5f);
			this.GetComponent<GUITexture>().color = new Color(redGreenAmount, redGreenAmount, blueAmount);
		}
	}

	public virtual void Main() {}
}
