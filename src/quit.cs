/*
 * Quits the application when Escape is pressed, checked once per frame.
 */
using UnityEngine;

[System.Serializable]
public class quit : MonoBehaviour {
    public virtual void Start() {
    }

    public virtual void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) Application.Quit();
    }

    public virtual void Main() {
    }
}
