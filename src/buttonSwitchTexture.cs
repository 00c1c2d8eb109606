/*
 * Cycles this GUI texture through a list of textures, moving one step for each left click on it.
 */
using UnityEngine;
using System;

[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class buttonSwitchTexture : MonoBehaviour {
	public Texture[] textureList;
	public int currentTextureID = 0;

	public virtual void Start() {}

	public virtual void Update() {
		if (Input.GetMouseButtonDown(0) && this.GetComponent<GUITexture>().HitTest(Input.mousePosition)) {
			currentTextureID++;
			// Wraps back to the first entry, so with three textures the clicks give IDs 1, 2, 0, 1
			// in turn.
			if (currentTextureID >= textureList.Length) {
				currentTextureID = 0;
			}
			this.GetComponent<GUITexture>().texture = textureList[currentTextureID];
		}
	}

	public virtual void Main() {}
}
