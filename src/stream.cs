/*
 * Has only empty lifecycle methods, so it does nothing at runtime.
 */
using UnityEngine;

[System.Serializable]
public class stream : MonoBehaviour {
    public virtual void Start() {
    }

    public virtual void Update() {
    }

    public virtual void Main() {
    }
}
