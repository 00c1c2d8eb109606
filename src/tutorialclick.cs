/*
 * Loads the tutorial scene when this object's collider receives a mouse click.
 */
using UnityEngine;

[System.Serializable]
public class tutorialclick : MonoBehaviour {
    public virtual void Start() {
    }

    public virtual void Update() {
    }

    public virtual void OnMouseDown() => Application.LoadLevel("tutorial");

    public virtual void Main() {
    }
}
