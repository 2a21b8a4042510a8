/// <summary>
/// Holds one high-score entry: a player name and its points.
/// </summary>
public class HighScore {
	public string name;
	public int score;
}
