/*
 * Runs the title scene against a two-entry high-score file and compares the whole console output,
 * then checks that a trail behaviour stays registered after 0.3 seconds but not after 0.5.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class TitleScreenTests {
	[Fact]
	public void ShowsScoresExplodesInvadersAndStartsMain () {
		File.WriteAllText ("highscores.txt", "ACE 1200\nBOB 900\n");
		var output = new StringWriter ();
		Console.SetOut (output);
		TitleScreen.Main ();
		Assert.Equal ("ACE 1200\nBOB 900\n280,360\n400,360\n520,360\nMain\n", output.ToString ());
	}

	[Fact]
	public void TrailFadesAndIsDestroyed () {
		var trail = new GameObject ();
		trail.AddComponent (new SpriteRenderer ());
		var controller = trail.AddComponent (new TrailSpriteController ());
		Engine.Run (0.3f);
		Assert.Contains (controller, Engine.behaviours);
		Engine.Run (0.2f);
		Assert.DoesNotContain (controller, Engine.behaviours);
	}
}
