using UnityEngine;
using System;

[System.Serializable]
public class heatcolor : MonoBehaviour {
	public Light TargetLight;

	public virtual void Start() {
		// Replaces the inspector value with this object's Light.
		TargetLight = this.GetComponent<Light>();
	}

	public virtual void Update() {
		// Heat 10 gives intensity 1, and zero heat none.
		TargetLight.intensity = points.heat * 0.1f;
	}

	public virtual void Main() {}
}
