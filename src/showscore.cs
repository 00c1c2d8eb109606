using UnityEngine;

[System.Serializable]
public class showscore : MonoBehaviour {
    [System.NonSerialized]
    public static object highscore;

    public virtual void Start() {
        // PlayerPrefs.GetInt returns 0 when "High Score" has never been saved.
        highscore = PlayerPrefs.GetInt("High Score");
        ((TextMesh)(GetComponent(typeof(TextMesh)))).text = highscore.ToString();
    }

    public virtual void Update() {
    }

    public virtual void Main() {
    }
}
