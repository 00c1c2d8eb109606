/*
 * On start, reads the stored best score, which is 0 if none is saved. If the shared score beats
 * it, saves and logs the new best.
 */
using UnityEngine;
using System;

[System.Serializable]
public class highscore : MonoBehaviour {
	public int BestScore;

	public virtual void Start() {
		BestScore = PlayerPrefs.GetInt("High Score");
		if (points.score > BestScore) {
			BestScore = points.score;
			PlayerPrefs.SetInt("High Score", BestScore);
			Debug.Log("High Score is " + BestScore);
		}
	}

	public virtual void Main() {
		PlayerPrefs.GetInt("High Score");
	}
}
