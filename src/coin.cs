using UnityEngine;

/// <summary>
/// Holds the stored best scores of the tower and tunnel games and signs the player in to Play Games.
/// </summary>
public class coin : MonoBehaviour
{
    public static coin Instance;
    public int TextHighscoreInt;
    public int TextHighscoreInt2;

    void Awake()
    {
        Instance = this;
        TextHighscoreInt = PlayerPrefs.GetInt("HighScore", 0);
        TextHighscoreInt2 = PlayerPrefs.GetInt("HighScore2", 0);
        Social.localUser.Authenticate((bool success) => { });
    }

    public void ShowLeaderboards()
    {
        Social.ShowLeaderboardUI();
    }

    public void ShowAchievment()
    {
        Social.ShowAchievementsUI();
    }
}
