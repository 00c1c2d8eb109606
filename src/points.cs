/*
 * Holds the round's counters as statics that other scripts also change, and runs the round. Every
 * two seconds Timer adds heat to score, takes 1 life and 5 wood, and cools heat by 3 but not below
 * 0. Update shows score and life, and loads an ending scene when heat passes 100 or wood or life
 * drops below 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class points : MonoBehaviour {
    [System.NonSerialized]
    public static int startCount;
    [System.NonSerialized]
    public static int score;
    [System.NonSerialized]
    public static int life = 300;
    [System.NonSerialized]
    public static int wood = 150;

    [System.NonSerialized]
    public static int heat;

    public virtual void Start() {
        GetComponent<TextMesh>().text = score.ToString();
        // Statics outlive the scene, so Start resets them each time it loads.
        score = 0;
        heat = 0;
        life = 300;
        wood = 150;
        StartCoroutine(Timer());
        startCount++;
    }

    public virtual void Update() {
        GetComponent<TextMesh>().text = score.ToString();
        if (heat > 100) Application.LoadLevel("preend3");
        if (wood < 0) Application.LoadLevel("preend1");
        if (life < 0) Application.LoadLevel("preend2");
        GameObject.Find("New Text 3").GetComponent<TextMesh>().text = life.ToString();
    }

    public virtual IEnumerator Timer() {
        while (life > 0) {
            yield return new WaitForSeconds(2);
            score += heat;
            life--;
            wood -= 5;
            heat = Mathf.Max(heat - 3, 0);
        }
        Application.LoadLevel("preend2");
    }

    public points() {
    }

    public virtual void Main() {
    }
}
