/*
 * On a click, starts the particle system named Stream and plays this object's sound. It also lifts
 * and tips the object named bucket for a tenth of a second and changes the shared life, score and
 * heat values.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class playonclick : MonoBehaviour {

	public virtual void Start() {}

	public virtual void Update() {}

	/// <summary>
	/// Each pour takes 40 life and adds 50 to the score and 10 heat.
	/// </summary>
	public virtual IEnumerator OnMouseDown() {
		GameObject.Find("Stream").GetComponent<ParticleSystem>().Play();
		this.GetComponent<AudioSource>().Play();
		var raised = GameObject.Find("bucket").transform.position;
		raised.y = GameObject.Find("bucket").transform.position.y + 1;
		GameObject.Find("bucket").transform.position = raised;
		var tilted = GameObject.Find("bucket").transform.rotation;
		// Sets only the raw x component of the rotation quaternion, not an angle, and the later
		// step sets it back to 0.
		tilted.x = 1;
		GameObject.Find("bucket").transform.rotation = tilted;
		points.life -= 40;
		points.score += 50;
		points.heat += 10;
		// After this 0.1 second pause, the bucket is lowered by the same 1 unit it was raised.
		yield return new WaitForSeconds(0.1f);
		var lowered = GameObject.Find("bucket").transform.position;
		lowered.y = GameObject.Find("bucket").transform.position.y - 1;
		GameObject.Find("bucket").transform.position = lowered;
		var straight = GameObject.Find("bucket").transform.rotation;
		straight.x = 0;
		GameObject.Find("bucket").transform.rotation = straight;
	}

	public virtual void Main() {}
}
