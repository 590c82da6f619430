/*
 * Exercises the tower level, where the ball bounces down a turning tower. Every round starts from
 * Play, which loads the scene and presses play, and then contacts are driven by name. Checks cover
 * scoring, how passed levels are moved, the time changes made by pickups, the end of a round and
 * the best score kept in PlayerPrefs.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TowerGameTests : SceneTest
{
    /// <summary>
    /// Looked up again on every access, because Restart loads a new scene and the old ball no
    /// longer exists.
    /// </summary>
    NewJump Ball => Get<NewJump>("Ball");

    /// <summary>
    /// One frame runs before pLAy so the scene's objects are set up before the button is clicked.
    /// </summary>
    string Play(params string[] commands) => Load("gameplay", new[] { "frames 1", "click Ball pLAy" }.Concat(commands).ToArray());

    [Fact]
    public void PlayLetsTheBallFallAndTheTowerTurn()
    {
        Load("gameplay", "frames 1");
        Assert.True(Ball.player.isKinematic);
        Run("click Ball pLAy");
        Assert.False(Ball.player.isKinematic);
        Assert.Equal(-250f, Get<Rotate2>("Tower").speed);
    }

    [Fact]
    public void DragTurnsTheTowerAndEachLoadPicksItsLook()
    {
        Play("drag Tower 3");
        var tower = Get<Rotate2>("Tower");
        // The drag of 3 times speed -250 gives -750, scaled by (π/180)² to about -0.228. The y
        // component of a quaternion turning about Y is the sine of half that angle, about -0.114.
        double radians = -250 * 3 * Math.PI / 180 * Math.PI / 180;
        Assert.Equal(Math.Sin(radians / 2), tower.transform.rotation.y, 4);
        Assert.Same(tower.ChangeMaterial[tower.Randomi], tower.CurrentMaterial);
        Assert.Equal(Enumerable.Range(0, 3).Select(i => i == tower.RandomParticle), tower.Particler.Select(p => p.activeSelf));
    }

    [Fact]
    public void BounceSetsTheVelocityAndPlaysTheNotesInTurn()
    {
        var printed = Play("collide Ball Platform1");
        Assert.Equal(new Vector3(0f, 5f, 0f), Ball.player.velocity);
        InOrder(printed, "animation: animBall", "sound: Note0");
        printed = Run(Enumerable.Repeat("collide Ball Platform1", 8).ToArray());
        // Eight more bounces step through Note1 to Note7 and then wrap back to Note0.
        InOrder(printed, "Note1", "Note2", "Note3", "Note4", "Note5", "Note6", "Note7", "Note0");
    }

    [Fact]
    public void PassingALevelScoresAndStacksItBelowTheLastOneMoved()
    {
        Play();
        // Roll 6 on Level1 shows Normal1, so the ball can take it before passing the level.
        Get<powerup>("Level1").Randomspawn = 6;
        Run("frames 1", "collide Ball Platform1", "enter Ball Normal1");
        Assert.False(Get<MeshRenderer>("Normal1").enabled);
        Run("enter Ball Level1");
        Assert.Equal("1", Get<Text>("ScoreText").text);
        Assert.Equal(1.5f, Ball.SlideColider.height);
        Assert.Equal(0, Ball.PlayAudioCount);
        // The first passed level drops to -0.75, and the next one to -1, 0.25 below it.
        Assert.Equal(-0.75f, Get("Level1").transform.position.y);
        Assert.True(Get<MeshRenderer>("Normal1").enabled && Get<SphereCollider>("Normal1").enabled);
        Assert.Contains(Enumerable.Range(0, 8), i => !Get("Piece1_" + i).activeSelf);
        Run("enter Ball Level2");
        Assert.Equal(-1f, Get("Level2").transform.position.y);
    }

    [Fact]
    public void PickupsSlowSpeedUpAndRestoreTime()
    {
        // Only powerup's roll shows a pickup, so none is shown before it.
        Load("gameplay");
        Assert.DoesNotContain(Engine.SceneObjects, o => o.GetComponent<updatepowerup>() != null && o.activeSelf);
        Run("frames 1", "click Ball pLAy");
        (Get<powerup>("Level1").Randomspawn, Get<powerup>("Level2").Randomspawn) = (1, 4);
        Assert.Contains("sound: SlomoSound", Run("frames 1", "enter Ball Slow1"));
        // Slow motion scales fixedDeltaTime too: 0.02 × 0.2 = 0.004.
        Assert.Equal((0.2f, 0.02f * 0.2f), (Time.timeScale, Time.fixedDeltaTime));
        Assert.False(Get<MeshRenderer>("Slow1").enabled || Get<SphereCollider>("Slow1").enabled);
        Assert.False(Get("Normal1").activeSelf);
        Assert.Contains("sound: SpeedSound", Run("enter Ball Fast2"));
        Assert.Equal(2f, Time.timeScale);
        // Slow1's collider was switched off when it was taken, so a second entry leaves the fast
        // scale at 2.
        Assert.Contains("no contact: Slow1 has its collider switched off", Run("enter Ball Slow1"));
        Assert.Equal(2f, Time.timeScale);
        Get<powerup>("Level2").Randomspawn = 6;
        // Normal2 restores both the time scale and the fixed step to 1 and 0.02.
        Run("frames 1", "enter Ball Normal2");
        Assert.Equal((1f, 0.02f), (Time.timeScale, Time.fixedDeltaTime));
    }

    [Fact]
    public void HazardEndsTheRoundAndSavesTheBest()
    {
        var printed = Play("enter Ball Level1", "collide Ball Saw");
        Assert.Equal(0f, Get<Rotate2>("Tower").speed);
        Assert.True(Get("Menu").activeSelf && Get("GameOver").activeSelf && Ball.player.isKinematic);
        InOrder(printed, "leaderboard YOUR_LEADERBOARD_HIGHSCORE_ID: 1", "ad: interstitial shown");
    }

    [Fact]
    public void BestScoreIsKeptAcrossRoundsAndOnlyBeatenOnesAreSaved()
    {
        Play("enter Ball Level1", "enter Ball Level2");
        Assert.True(Ball.SaveTrue);
        Assert.Equal("2", Get<CoinManager>("CoinManager").value1);
        Run("collide Ball Saw", "frames 1");
        Assert.Equal("2", Get<Text>("HighScoreText").text);
        Run("click Ball Restart", "frames 1", "click Ball pLAy", "enter Ball Level1");
        Assert.Equal("2", Get<Text>("HighScoreText").text);
        // A second round scoring 1 does not beat the saved 2, so SaveTrue stays false and nothing
        // is posted.
        Assert.False(Ball.SaveTrue);
        Assert.DoesNotContain("leaderboard", Run("collide Ball Saw", "frames 1"));
        Assert.Equal(2, PlayerPrefs.GetInt("HighScore", 0));
    }

    // The ball of either game, NewJump or NewJump5, holds the same buttons.
    [Theory]
    [InlineData("gameplay")]
    [InlineData("s")]
    public void ButtonsRestartGoBackAndOpenTheBoards(string scene)
    {
        // Both scenes' balls are driven with the same button names, and Restart reloads whichever
        // scene is loaded.
        Load(scene, "frames 1");
        Assert.Contains("leaderboards shown", Run("click Ball ShowLB"));
        Assert.Contains("achievements shown", Run("click Ball ShowAC"));
        Assert.Contains("scene: " + scene, Run("click Ball Restart"));
        Assert.Contains("scene: menu", Run("click Ball back"));
    }

    [Fact]
    public void MovingHazardSlidesToItsTargetThenSnapsBack()
    {
        // After 60 frames the saw sits at x 0, to three decimals. After 60 more it is exactly at
        // -2.
        Load("gameplay", "frames 60");
        var saw = Get("Saw").transform;
        Assert.Equal(0f, saw.position.x, 3);
        Run("frames 60");
        Assert.Equal(-2f, saw.position.x);
    }
}
