/*
 * Reads the saved high score from PlayerPrefs on start, 0 if none is saved, and shows it.
 */
using UnityEngine;

[System.Serializable]
public class showscore : MonoBehaviour {
    [System.NonSerialized]
    public static int highscore;

    public virtual void Start() {
        highscore = PlayerPrefs.GetInt("High Score");
        GetComponent<TextMesh>().text = highscore.ToString();
    }

    public virtual void Update() {
    }

    public virtual void Main() {
    }
}
