using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class playonclick : MonoBehaviour {

	public virtual void Start() {}

	public virtual void Update() {}

	/// <summary>
	/// Each pour takes 40 life and adds 50 bd and 10 heat.
	/// </summary>
	public virtual IEnumerator OnMouseDown() {
		// The Stream particles are started here but not stopped by this script.
		GameObject.Find("Stream").GetComponent<ParticleSystem>().Play();
		this.GetComponent<AudioSource>().Play();
		var _tmpVar0 = GameObject.Find("bucket").transform.position.y + 1;
		var _tmpVar1 = GameObject.Find("bucket").transform.position;
		_tmpVar1.y = _tmpVar0;
		GameObject.Find("bucket").transform.position = _tmpVar1;
		// Writes the raw quaternion x component, not an angle.
		var _tmpVar2 = 1;
		var _tmpVar3 = GameObject.Find("bucket").transform.rotation;
		_tmpVar3.x = _tmpVar2;
		GameObject.Find("bucket").transform.rotation = _tmpVar3;
		points.life -= 40;
		points.bd += 50;
		points.heat += 10;
		// After 0.1 s the lift and tilt are undone. Overlapping clicks stack the y offsets.
		yield return new WaitForSeconds(0.1f);
		var _tmpVar4 = GameObject.Find("bucket").transform.position.y - 1;
		var _tmpVar5 = GameObject.Find("bucket").transform.position;
		_tmpVar5.y = _tmpVar4;
		GameObject.Find("bucket").transform.position = _tmpVar5;
		var _tmpVar6 = 0;
		var _tmpVar7 = GameObject.Find("bucket").transform.rotation;
		_tmpVar7.x = _tmpVar6;
		GameObject.Find("bucket").transform.rotation = _tmpVar7;
	}

	public virtual void Main() {}
}
