/*
 * Reads highscores.txt, one space-separated "name score" pair per line, into highScores; a missing
 * file leaves the list unchanged.
 */
using System.Collections.Generic;
using System.IO;

public class HighScoreManager {
	public List<HighScore> highScores = new List<HighScore> ();

	public void Load () {
		if (!File.Exists ("highscores.txt"))
			return;
		foreach (string line in File.ReadAllLines ("highscores.txt")) {
			string[] parts = line.Split (' ');
			highScores.Add (new HighScore { name = parts [0], score = int.Parse (parts [1]) });
		}
	}
}
