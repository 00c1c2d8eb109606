/*
 * Waits three seconds after starting, then loads alkuscene; Start is a coroutine so the wait
 * doesn't block.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class starttoalku : MonoBehaviour {
    public virtual IEnumerator Start() {
        yield return new WaitForSeconds(3);
        Application.LoadLevel("alkuscene");
    }

    public virtual void Update() {
    }

    public virtual void Main() {
    }
}
