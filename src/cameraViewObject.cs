/*
 * Orbits the camera about the world origin from left or right mouse drags, unless the pointer is
 * over a GUI texture under guiObject. The velocity eases toward zero each frame, the height stays
 * within 0 to 5, and the view always aims at (0, 1, 0).
 */
using UnityEngine;
using System;

[System.Serializable]
public class cameraViewObject : MonoBehaviour {
	public GameObject guiObject;
	private Vector2 rotationVelocity;

	public virtual void Start() {}

	public virtual void Update() {
		var dragNoGo = false;
		if (guiObject != null) {
			var textures = guiObject.GetComponentsInChildren<GUITexture>();
			foreach (var texture in textures) {
				if (texture.HitTest(Input.mousePosition)) {
					dragNoGo = true;
				}
			}
		}
		if (!dragNoGo) {
			if (Input.GetMouseButton(0) || Input.GetMouseButton(1)) {
				// The power of 1.5 keeps the sign but makes fast drags turn more, so an axis value
				// of 4 gives 8 degrees.
				rotationVelocity.x += Mathf.Pow(Mathf.Abs(Input.GetAxis("Mouse X")), 1.5f) * Mathf.Sign(Input.GetAxis("Mouse X"));
				rotationVelocity.y -= Input.GetAxis("Mouse Y") * 0.04f;
			}
		}
		var moved = this.transform.position;
		moved.y = this.transform.position.y + rotationVelocity.y;
		this.transform.position = moved;
		this.transform.RotateAround(Vector3.zero, Vector3.up, rotationVelocity.x);
		rotationVelocity = Vector2.Lerp(rotationVelocity, Vector2.zero, Time.deltaTime * 10);
		var clamped = this.transform.position;
		clamped.y = Mathf.Clamp(this.transform.position.y, 0f, 5f);
		this.transform.position = clamped;
		this.transform.LookAt(new Vector3(0, 1, 0));
	}

	public virtual void Main() {}
}
