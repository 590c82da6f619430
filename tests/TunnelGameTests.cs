/*
 * Exercises the tunnel level, where the ball drops through turning segments. Time stays frozen
 * until play. Each round starts from Play, gates are scored through Gates, and HitDanger makes the
 * ball meet a shown obstacle. Checks cover pace, segment layouts, the shield and the best score
 * kept under HighScore2.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TunnelGameTests : SceneTest
{
    NewJump5 Ball => Get<NewJump5>("Ball");
    /// <summary>
    /// The same Ball object carries both NewJump5 and die, the component holding the shield state.
    /// </summary>
    die Shield => Get<die>("Ball");

    string Play(params string[] commands) => Load("s", new[] { "frames 1", "click Ball pLAy" }.Concat(commands).ToArray());

    /// <summary>
    /// Entering Gate1 repeatedly scores once per entry, so Gates(9) gives a score of 9.
    /// </summary>
    string[] Gates(int count) => Enumerable.Repeat("enter Ball Gate1", count).ToArray();

    /// <summary>
    /// Sets segment 1's roll to its small layout, then the ball meets one of those pieces.
    /// </summary>
    string HitDanger()
    {
        // The frame run after the roll lays out the small pieces, so Small1_0 is active when the
        // ball enters it.
        Get<follow>("Segment1").RandomSmallBig = 0;
        return Run("frames 1", "enter Ball Small1_0");
    }

    [Fact]
    public void NothingMovesUntilPlay()
    {
        // Before play the time scale is 0, so the segment is still at y 10 after 30 frames.
        Load("s", "frames 30");
        var segment = Get("Segment1").transform;
        Assert.Equal((10f, 0f), (segment.position.y, Time.timeScale));
        Run("click Ball pLAy");
        Assert.Equal((1f, 0.02f), (Time.timeScale, Time.fixedDeltaTime));
        Assert.Equal(-250f, Get<Rotate3>("Tunnel").speed);
        Assert.False(Ball.player.isKinematic);
        Run("frames 29");
        Assert.Equal(5f, segment.position.y, 3);
    }

    [Fact]
    public void DragTurnsTheTunnel()
    {
        Play("drag Tunnel 2");
        // A drag of 2 gives -500 × (π/180)², about -0.152, and the quaternion's y is the sine of
        // half that.
        double radians = -250 * 2 * Math.PI / 180 * Math.PI / 180;
        Assert.Equal(Math.Sin(radians / 2), Get("Tunnel").transform.rotation.y, 4);
    }

    [Fact]
    public void BounceFlashesTheSecondMaterialAndPlaysTheNextNote()
    {
        Assert.Contains("sound: Note0", Play("collide Ball Ground"));
        Assert.Equal(new Vector3(0f, 5f, 0f), Ball.player.velocity);
        Assert.Same(Ball.NewMaterial, Ball.MyMaterial.material);
        // The flash material stays on for four frames and is replaced on the fifth.
        Run("frames 4");
        Assert.Same(Ball.NewMaterial, Ball.MyMaterial.material);
        Run("frames 1");
        Assert.Same(Ball.CurrentMaterial, Ball.MyMaterial.material);
        Assert.Contains("sound: Note1", Run("collide Ball Ground"));
    }

    [Fact]
    public void SegmentsMoveShowTheirLayoutAndGoBack()
    {
        Play();
        var segment = Get<follow>("Segment1");
        segment.RandomSmallBig = 0;
        Run("frames 1");
        Assert.True(segment.obstaclesmall.All(o => o.activeSelf) && segment.obstacleBig.All(o => !o.activeSelf));
        (segment.RandomSmallBig, segment.RandomBig) = (1, 0);
        Run("frames 1");
        Assert.Equal(new[] { true, false, false, true, false, false, false, false }, segment.obstacleBig.Select(o => o.activeSelf));
        Assert.True(segment.obstaclesmall.All(o => !o.activeSelf));
        Run("enter Segment1 Goback");
        // Goback puts the segment back at local y 60 − 10/60, about 59.833, and rolls both layouts
        // again.
        Assert.Equal(60f - 10f / 60f, segment.transform.localPosition.y, 3);
        Assert.InRange(segment.RandomSmallBig, 0, 4);
        Assert.InRange(segment.RandomBig, 0, 34);
    }

    [Fact]
    public void GatesScoreAndRaiseThePace()
    {
        Play(Gates(9));
        Assert.Equal("9", Get<Text>("ScoreText").text);
        Assert.Equal(10f, Get<follow>("Segment6").speed);
        Run(Gates(2));
        Assert.True(Ball.followscript.All(f => f.speed == 11f));
        Ball.score = 350;
        Run("frames 1");
        // At score 350 the speed reaches 50 on the next frame.
        Assert.Equal(50f, Get<follow>("Segment1").speed);
    }

    [Fact]
    public void ShieldSavesTheBallAndBreaksOnTheSixthGate()
    {
        var printed = Play("enter Ball Shield", "frames 1");
        InOrder(printed, "sound: ShieldOnSound", "animation: SHIELD");
        Assert.True(Get("ShieldBig").activeSelf && Get("Skin2").activeSelf && !Get("Skin1").activeSelf);
        Assert.DoesNotContain("GlassSound", HitDanger());
        Assert.Equal(1f, Time.timeScale);
        // The shield survives five gates and breaks on the sixth with the off sound.
        Assert.DoesNotContain("ShieldOffSound", Run(Gates(5)));
        Assert.Contains("sound: ShieldOffSound", Run(Gates(1)));
        Assert.False(Shield.shield || Get("ShieldBig").activeSelf);
        Run("enter Ball Shield2");
        Assert.True(Get("Skin1").activeSelf && !Get("Skin2").activeSelf);
        Assert.Equal(Enumerable.Range(0, 3).Select(i => i == Shield.rANDOM3), Shield.PARTICLEE.Select(p => p.activeSelf));
    }

    [Fact]
    public void DangerEndsTheRoundAndSavesTheBest()
    {
        Play("enter Ball Gate1");
        var printed = HitDanger();
        Assert.Contains("sound: GlassSound", printed);
        // The ball is moved onto BallGameover, and the time scale and tunnel speed drop to 0.
        Assert.Equal(Get("BallGameover").transform.position, Get("Ball").transform.position);
        Assert.Equal((0f, 0f), (Time.timeScale, Get<Rotate3>("Tunnel").speed));
        var shown = new[] { "Glass", "Blur", "Restart", "Leaderboard", "Achievements", "Skull" }.Concat(Enumerable.Range(0, 7).Select(i => "Word" + i));
        Assert.All(shown, name => Assert.True(Get(name).activeSelf, name));
        InOrder(printed, "leaderboard YOUR_LEADERBOARD_HIGHSCORE_RACE_ID: 1", "ad: interstitial shown");
    }

    [Fact]
    public void BestScoreIsKeptAcrossRoundsAndOnlyBeatenOnesAreSaved()
    {
        Play(Gates(2));
        Assert.Equal(("2", true), (Get<CoinManager>("CoinManager").value2, Ball.SaveTrue));
        HitDanger();
        Run("click Ball Restart", "frames 1", "click Ball pLAy", "enter Ball Gate1");
        Assert.Equal("2", Get<Text>("HighScoreText").text);
        // A round scoring 1 does not beat the saved 2, so nothing is posted and HighScore2 stays
        // 2.
        Assert.DoesNotContain("leaderboard", HitDanger());
        Assert.Equal(2, PlayerPrefs.GetInt("HighScore2", 0));
    }
}
