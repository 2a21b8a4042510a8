/*
 * Shows one high score as "name score" in its object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScoreController : MonoBehaviour {

	public void SetData (HighScore score) {
		GetComponent<Text> ().text = score.name + " " + score.score;
	}
}
