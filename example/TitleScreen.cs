// The start: builds the title screen's scene as the Unity editor would, then runs it.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class TitleScreen {
	public static void Main () {
		var scores = new GameObject ();
		var invaders = new GameObject ();
		var values = new GameObject [3];
		for (int i = 0; i < 3; i++) {
			var invader = new GameObject ();
			// Places the three invaders at x = -2, 0 and 2, y = 1, which
			// RectTransformUtility.WorldToScreenPoint maps to (280,360), (400,360) and (520,360).
			invader.transform.position = new Vector3 { x = 2 * i - 2, y = 1 };
			invader.transform.SetParent (invaders.transform, false);
			values [i] = new GameObject ();
			values [i].SetActive (false);
		}
		var row = new GameObject ();
		// HighScoreController.SetData writes into this Text, so the row needs one.
		row.AddComponent (new Text ());
		row.AddComponent (new HighScoreController ());
		new GameObject ().AddComponent (new ScreenGameStartManager {
			HighScoresContainer = scores.transform,
			HighScoresRenderer = row,
			HighScoreObject = scores.transform,
			PlayerInvaderItemsObject = invaders.transform,
			InvaderContainer = invaders.transform,
			Explosion = new GameObject (),
			ScoreValues = values
		});

		// At 0.05 seconds per frame this runs 20 frames, and each later Run continues the same
		// clock.
		Engine.Run (1);
		foreach (Transform shown in scores.transform)
			Console.WriteLine (shown.GetComponent<Text> ().text);
		Engine.Run (7);
		foreach (var value in values)
			Console.WriteLine (value.transform.position.x + "," + value.transform.position.y);
		// From here on every Input.GetButtonUp("Fire1") call returns true, and Run(0.1f) gives two
		// frames for it.
		Input.released = "Fire1";
		Engine.Run (0.1f);
		Console.WriteLine (Application.loadedLevel);
	}
}
