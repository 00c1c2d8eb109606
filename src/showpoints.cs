using UnityEngine;

[System.Serializable]
public class showpoints : MonoBehaviour {
    /// <summary>
    /// Shows the score kept in points.score, which carries over after the sauna scene ends.
    /// </summary>
    public virtual void Start() {
        GameObject.Find("New Text 3").GetComponent<TextMesh>().text = points.score.ToString();
    }

    public virtual void Update() {
    }

    public virtual void Main() {
    }
}
