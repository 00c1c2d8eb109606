/*
 * On a click, changes the shared life and score values in the points class and plays this object's
 * sound. It also lifts, shifts and tips the object named 40oz beer, then sets it back a tenth of a
 * second later.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class drink : MonoBehaviour {

	public virtual void Start() {}

	public virtual void Update() {}

	/// <summary>
	/// One click nets +110 life and -50 score, since the later -40/+50 offsets the first change.
	/// </summary>
	public virtual IEnumerator OnMouseDown() {
		points.life += 150;
		points.score -= 100;
		this.GetComponent<AudioSource>().Play();
		var raised = GameObject.Find("40oz beer").transform.position;
		raised.y = GameObject.Find("40oz beer").transform.position.y + 2;
		GameObject.Find("40oz beer").transform.position = raised;
		var shifted = GameObject.Find("40oz beer").transform.position;
		shifted.x = GameObject.Find("40oz beer").transform.position.x + 1;
		GameObject.Find("40oz beer").transform.position = shifted;
		var tilted = GameObject.Find("40oz beer").transform.rotation;
		// This writes the raw z component of the rotation quaternion, not an angle in degrees.
		tilted.z = 1;
		GameObject.Find("40oz beer").transform.rotation = tilted;
		points.life -= 40;
		points.score += 50;
		// The coroutine resumes after 0.1 seconds, and the steps below undo the +2 height and +1
		// sideways offsets.
		yield return new WaitForSeconds(0.1f);
		var lowered = GameObject.Find("40oz beer").transform.position;
		lowered.y = GameObject.Find("40oz beer").transform.position.y - 2;
		GameObject.Find("40oz beer").transform.position = lowered;
		var returned = GameObject.Find("40oz beer").transform.position;
		returned.x = GameObject.Find("40oz beer").transform.position.x - 1;
		GameObject.Find("40oz beer").transform.position = returned;
		var straight = GameObject.Find("40oz beer").transform.rotation;
		straight.z = 0;
		GameObject.Find("40oz beer").transform.rotation = straight;
	}

	public virtual void Main() {}
}
