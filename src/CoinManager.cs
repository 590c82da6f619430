using UnityEngine;

/// <summary>
/// Saves a new best score at game over and reports it to its leaderboard.
/// </summary>
public class CoinManager : MonoBehaviour
{
    // The new bests as text, set by NewJump and NewJump5.
    public string value1;
    public string value2;

    public void AddCoin1()
    {
        int best = int.Parse(value1);
        PlayerPrefs.SetInt("HighScore", best);
        coin.Instance.TextHighscoreInt = best;
        Social.ReportScore(best, GPGSIds.leaderboard_highscore, (bool success) => { });
    }

    public void AddCoin2()
    {
        int best = int.Parse(value2);
        PlayerPrefs.SetInt("HighScore2", best);
        coin.Instance.TextHighscoreInt2 = best;
        Social.ReportScore(best, GPGSIds.leaderboard_highscore_race, (bool success) => { });
    }
}
