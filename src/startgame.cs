/*
 * Loads saunascene when this object's collider is clicked.
 */
using UnityEngine;

[System.Serializable]
public class startgame : MonoBehaviour {
    public virtual void OnMouseDown() => Application.LoadLevel("saunascene");

    public virtual void Main() {
    }
}
