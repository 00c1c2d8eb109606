using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class drink : MonoBehaviour {

	public virtual void Start() {}

	public virtual void Update() {}

	/// <summary>
	/// One click nets +110 life and -50 bd, since the later -40/+50 offsets the first change.
	/// </summary>
	public virtual IEnumerator OnMouseDown() {
		points.life += 150;
		points.bd -= 100;
		this.GetComponent<AudioSource>().Play();
		// Found by name on every access, so renaming "40oz beer" breaks this.
		var _tmpVar0 = GameObject.Find("40oz beer").transform.position.y + 2;
		var _tmpVar1 = GameObject.Find("40oz beer").transform.position;
		_tmpVar1.y = _tmpVar0;
		GameObject.Find("40oz beer").transform.position = _tmpVar1;
		var _tmpVar2 = GameObject.Find("40oz beer").transform.position.x + 1;
		var _tmpVar3 = GameObject.Find("40oz beer").transform.position;
		_tmpVar3.x = _tmpVar2;
		GameObject.Find("40oz beer").transform.position = _tmpVar3;
		// Writes the raw quaternion z component, not an angle in degrees.
		var _tmpVar4 = 1;
		var _tmpVar5 = GameObject.Find("40oz beer").transform.rotation;
		_tmpVar5.z = _tmpVar4;
		GameObject.Find("40oz beer").transform.rotation = _tmpVar5;
		points.life -= 40;
		points.bd += 50;
		// After 0.1 s the +2 y, +1 x and z change are undone. Overlapping clicks stack the
		// offsets.
		yield return new WaitForSeconds(0.1f);
		var _tmpVar6 = GameObject.Find("40oz beer").transform.position.y - 2;
		var _tmpVar7 = GameObject.Find("40oz beer").transform.position;
		_tmpVar7.y = _tmpVar6;
		GameObject.Find("40oz beer").transform.position = _tmpVar7;
		var _tmpVar8 = GameObject.Find("40oz beer").transform.position.x - 1;
		var _tmpVar9 = GameObject.Find("40oz beer").transform.position;
		_tmpVar9.x = _tmpVar8;
		GameObject.Find("40oz beer").transform.position = _tmpVar9;
		var _tmpVar10 = 0;
		var _tmpVar11 = GameObject.Find("40oz beer").transform.rotation;
		_tmpVar11.z = _tmpVar10;
		GameObject.Find("40oz beer").transform.rotation = _tmpVar11;
	}

	public virtual void Main() {}
}
