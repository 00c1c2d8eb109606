/*
 * Handles a click on this object: it costs 50 life, adds 55 score and plays its audio. It also
 * jolts the Bush object up 4 and right 1 with its rotation's z set to 1, then puts it back after
 * 0.1 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class whip : MonoBehaviour {
    public virtual void Start() {
    }

    public virtual void Update() {
    }

    public virtual IEnumerator OnMouseDown() {
        // A click can push life below 0, which points.Update turns into the preend2 ending.
        points.life -= 50;
        points.score += 55;
        GetComponent<AudioSource>().Play();
        Vector3 raised = GameObject.Find("Bush").transform.position;
        raised.y = GameObject.Find("Bush").transform.position.y + 4;
        GameObject.Find("Bush").transform.position = raised;
        Vector3 shifted = GameObject.Find("Bush").transform.position;
        shifted.x = GameObject.Find("Bush").transform.position.x + 1;
        GameObject.Find("Bush").transform.position = shifted;
        Quaternion tilted = GameObject.Find("Bush").transform.rotation;
        tilted.z = 1;
        GameObject.Find("Bush").transform.rotation = tilted;
        yield return new WaitForSeconds(0.1f);
        // The move is undone relative to the current position, so other changes to Bush made
        // during the wait are kept.
        Vector3 lowered = GameObject.Find("Bush").transform.position;
        lowered.y = GameObject.Find("Bush").transform.position.y - 4;
        GameObject.Find("Bush").transform.position = lowered;
        Vector3 returned = GameObject.Find("Bush").transform.position;
        returned.x = GameObject.Find("Bush").transform.position.x - 1;
        GameObject.Find("Bush").transform.position = returned;
        Quaternion straight = GameObject.Find("Bush").transform.rotation;
        straight.z = 0;
        GameObject.Find("Bush").transform.rotation = straight;
        // This last wait only lengthens the coroutine, since nothing runs after it.
        yield return new WaitForSeconds(0.4f);
    }

    public virtual void Main() {
    }
}
