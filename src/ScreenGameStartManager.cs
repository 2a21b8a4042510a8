/*
 * Runs the title screen. It loads the saved high scores and fills the on-screen list, then starts
 * a coroutine that loops forever. Each loop shows the high-score panel for four seconds, then a
 * demo in which three invaders are exploded in turn, each showing a score label. Releasing Fire1
 * loads the "Main" scene.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections;
using System.Collections.Generic;

public class ScreenGameStartManager : MonoBehaviour {

	public Transform HighScoresContainer;
	public GameObject HighScoresRenderer;

	public Transform HighScoreObject;
	public Transform PlayerInvaderItemsObject;

	public Transform InvaderContainer;
	public GameObject Explosion;

	public GameObject[] ScoreValues;

	HighScoreManager highscores;
	bool starting;

	// Use this for initialization
	void Start () {
		string[] joysticks = Input.GetJoystickNames();
		foreach (string js in joysticks) {
			Debug.Log (js);
		}
		Cursor.visible = false;
		highscores = new HighScoreManager();
		highscores.Load();

		displayHighScores();

		starting = false;

		PlayerInvaderItemsObject.gameObject.SetActive(false);
		HighScoreObject.gameObject.SetActive (true);
		// The coroutine starts itself again at its end, so the cycle repeats for as long as this
		// object lives.
		StartCoroutine("ManagePlayerInvaders");
	}

	IEnumerator ManagePlayerInvaders()
	{
		yield return new WaitForSeconds (4f);

		PlayerInvaderItemsObject.gameObject.SetActive(true);
		// Turns every invader back on, including the ones ExplodeAMutant hid in the previous
		// cycle.
		foreach(Transform invader in InvaderContainer) {
			invader.gameObject.SetActive (true);
		}
		HighScoreObject.gameObject.SetActive (false);

		yield return new WaitForSeconds (3f);
	

		// Each index picks both an invader child and the matching ScoreValues entry, so both need
		// at least three items.
		ExplodeAMutant (0);
		yield return new WaitForSeconds (0.35f);
		ExplodeAMutant (1);
		yield return new WaitForSeconds (0.35f);
		ExplodeAMutant (2);
		yield return new WaitForSeconds (2f);

		foreach (GameObject go in ScoreValues)
			go.SetActive (false);

		PlayerInvaderItemsObject.gameObject.SetActive(false);
		HighScoreObject.gameObject.SetActive (true);
		StartCoroutine("ManagePlayerInvaders");
	}

	void ExplodeAMutant(int which)
	{
		Transform t = InvaderContainer.GetChild (which);
		Vector3 pos = t.position;

		t.gameObject.SetActive (false);

		GameObject g = GameObject.Instantiate (Explosion);
		g.transform.position = pos;

		g = ScoreValues [which];
		g.SetActive (true);
		// Converts the invader's world position to screen pixels, so the UI label sits where the
		// invader was.
		g.transform.position = RectTransformUtility.WorldToScreenPoint (Camera.main, pos);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetButtonUp ("Fire1") && !starting) {
			Application.LoadLevel ("Main");
		}
	}

	void displayHighScores()
	{
		clearScoreContainer ();

		List<HighScore> scores = highscores.highScores;

		for (int i = 0; i < scores.Count; i++) {
			GameObject obj = GameObject.Instantiate (HighScoresRenderer);
			HighScoreController hsc = obj.GetComponent<HighScoreController> ();
			hsc.SetData (scores [i]);
			
			// Passing false keeps the prefab's local layout values instead of keeping its world
			// position.
			obj.transform.SetParent (HighScoresContainer, false);
		}
	}

	void clearScoreContainer()
	{
		while (HighScoresContainer.childCount > 0) {
			// DestroyImmediate lowers childCount on each pass; with the deferred Destroy, this
			// loop would never end.
			DestroyImmediate (HighScoresContainer.GetChild (0).gameObject);
		}
	}
}
