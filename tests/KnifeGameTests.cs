/*
 * Exercises the knife-throwing level through SceneTest's Load and Run, which feed text commands to
 * the engine and return what it printed, and reads scene objects by name. Printed lines such as
 * "sound: ..." and "ad: ..." are checked for presence, exact count or order, and positions, flags
 * and component states are read straight off the scene. Score.PinCount is read between steps, so
 * tests that stick knives in stages add only the knives still missing.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class KnifeGameTests : SceneTest
{
    /// <summary>
    /// Each pass taps once and makes the new knife enter the Target with no frames between, so a
    /// count of n adds n stuck knives, and zero or less does nothing.
    /// </summary>
    void Stick(int knives)
    {
        for (int i = 0; i < knives; i++) Run("tap", "enter Knife(Clone) Target");
    }

    [Fact]
    public void SplashLoadsTheKnifeGameAfterThreeSeconds()
    {
        // After 179 frames the level has not loaded, and the 180th frame loads it. At 60 frames a
        // second that is three seconds.
        Assert.DoesNotContain("scene: MainLevel", Load("splash", "frames 179"));
        Assert.Contains("scene: MainLevel", Run("frames 1"));
        Assert.NotNull(Get<Spawner>("Spawner"));
    }

    [Fact]
    public void TapThrowsAKnifeUpAtTwentyUnitsASecond()
    {
        Load("MainLevel", "frames 1", "tap", "frames 1");
        var knife = Get("Knife(Clone)");
        float start = knife.transform.position.y;
        // 30 frames at 1/60 s each are half a second, so at 20 units a second the knife rises 10
        // units, compared to three decimals.
        Run("frames 30");
        Assert.Equal(10f, knife.transform.position.y - start, 3);
    }

    [Fact]
    public void KnifeSticksInTheTargetAndScores()
    {
        Load("MainLevel", "frames 1", "tap", "frames 2");
        var printed = Run("enter Knife(Clone) Target");
        var knife = Get("Knife(Clone)");
        float y = knife.transform.position.y;
        Run("frames 10");
        InOrder(printed, "particles: Dust", "sound: WoodSound");
        Assert.Same(Get("Target").transform, knife.transform.parent);
        Assert.Equal(y, knife.transform.position.y);
        Assert.Equal("1", Get<Text>("ScoreText").text);
        Assert.False(knife.GetComponent<TrailRenderer>().enabled);
    }

    [Fact]
    public void SkinAndSpeedRiseWithEachTenStuckKnives()
    {
        Load("MainLevel", "frames 1");
        // Each tuple holds the stuck count before the tap, the sprite name and the speed. Nine
        // knives still give the plain Knife at 20, and each further ten gives the next skin and 5
        // more speed.
        var tiers = new[] { (9, "Knife", 20f), (10, "Skin0", 25f), (20, "Skin1", 30f), (30, "Skin2", 35f), (40, "Skin3", 40f) };
        foreach (var (stuck, skin, speed) in tiers)
        {
            // Score.PinCount keeps counting across passes, so only the shortfall is stuck: 9, then
            // 1, then 10 on each later pass.
            Stick(stuck - Score.PinCount);
            Run("tap", "frames 1");
            var pin = Get<Pin>("Knife(Clone)");
            Assert.Equal(skin, pin.knifeSprite.sprite.name);
            Assert.Equal(speed, pin.speed);
        }
    }

    [Fact]
    public void KnifeOnAStuckKnifeEndsTheRoundOnce()
    {
        Load("MainLevel", "frames 1");
        Stick(1);
        var printed = Run("tap", "frames 2", "enter Knife(Clone)#2 Knife(Clone)#1");
        Assert.Contains("sound: MetalSound", printed);
        // Splitting into lines and requiring a single match shows the ad is printed exactly once
        // for the hit.
        Assert.Single(printed.Split('\n'), l => l == "ad: interstitial shown");
        Assert.False(Get<Rotator>("Target").enabled || Get<Animation>("Target").enabled || Get<Animator>("Target").enabled);
        Assert.False(Get<Spawner>("Spawner").enabled);
        // The restart panel is still hidden 28 frames after the hit and appears on the 29th.
        Run("frames 28");
        Assert.False(Get("RestartPannel").activeSelf);
        Run("frames 1");
        Assert.All(new[] { "RestartPannel", "RestartButton", "g1", "g2", "g3", "g4" }, name => Assert.True(Get(name).activeSelf));
        // After the round ends, a second knife contact prints no ad, and a tap throws no third
        // knife.
        Assert.DoesNotContain("ad: interstitial shown", Run("enter Knife(Clone)#1 Knife(Clone)#2", "tap", "frames 2"));
        Assert.Equal(2, Engine.SceneObjects.Count(o => o.name == "Knife(Clone)"));
        Assert.Equal(RigidbodyType2D.Dynamic, Get<Rigidbody2D>("Knife(Clone)#2").bodyType);
    }

    [Fact]
    public void KnifeOnAShownObstacleEndsTheRoundWithMetalDustAndOnAHiddenOneNothing()
    {
        Load("MainLevel", "frames 1");
        // These rolls show Danger1 and hide WoodDanger, as the two contacts below confirm.
        Get<RandomDanger>("Obstacles").RandomShow = 0;
        Get<RandomWood>("Wood").woodOrDanger = 1;
        var printed = Run("frames 1", "tap", "frames 1", "enter Knife(Clone) WoodDanger");
        Assert.Contains("no contact: WoodDanger is inactive", printed);
        Assert.DoesNotContain("ad: interstitial shown", printed);
        printed = Run("enter Knife(Clone) Danger1");
        InOrder(printed, "ad: interstitial shown", "sound: MetalSound", "particles: MetalDust");
    }

    [Fact]
    public void ButtonsRestartOpenTheStoreAndGoBack()
    {
        Load("MainLevel", "frames 1");
        Stick(1);
        Time.timeScale = 0.3f;
        Assert.Contains("scene: MainLevel", Run("click GameManager RestartLevel"));
        Assert.Equal(0, Score.PinCount);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("0", Get<Text>("ScoreText").text);
        Assert.Contains("url: market://details?id=com.example.knifegame", Run("click GameManager moreGame"));
        Assert.Contains("scene: menu", Run("click GameManager backbutton"));
    }

    [Fact]
    public void TargetPlaysOneOfItsThreeClips()
    {
        var printed = Load("MainLevel", "frames 1");
        var clip = new[] { "Rotator", "rotator2", "rotator3" }[Get<Rotator>("Target").RandomAnim];
        Assert.Single(printed.Split('\n'), l => l.StartsWith("animation: "));
        Assert.Contains("animation: " + clip, printed);
    }

    [Fact]
    public void ObstacleTagsFollowTheirRollAndTheRemoveZoneRollsAgain()
    {
        Load("MainLevel", "frames 1");
        var danger = Get<RandomDanger>("Obstacles");
        // Roll 2 leaves Danger1 untagged with Obstacle off, and on the next frame tags Danger2
        // "danger" with its spine and spin animation on.
        danger.RandomShow = 2;
        Run("frames 1");
        Assert.Equal(("Untagged", false), (Get("Danger1").tag, danger.Obstacle.enabled));
        Assert.Equal(("danger", true, true), (Get("Danger2").tag, danger.ObstacleSpine.enabled, danger.spinAnim.enabled));
        Assert.DoesNotContain("MetalSound", Run("tap", "frames 1", "enter Knife(Clone) Danger1"));
        danger.RandomShow = 20;
        // Passing RemoveZone rolls again, bringing the out-of-range 20 back into 0 to 19.
        Run("enter Obstacles RemoveZone");
        Assert.InRange(danger.RandomShow, 0, 19);
        var wood = Get<RandomWood>("Wood");
        wood.woodOrDanger = 1;
        Run("frames 1");
        Assert.False(wood.Dangerr.activeSelf);
        wood.woodOrDanger = 0;
        Run("frames 1");
        Assert.True(wood.Dangerr.activeSelf);
    }

    [Fact]
    public void SlowPickupSlowsTimeForThreeSecondsThenParks()
    {
        Load("MainLevel", "frames 1");
        var pickup = Get<pickupManager>("SlowPickup");
        Stick(4);
        Assert.Equal(0f, pickup.speed);
        Stick(1);
        Assert.Equal(3f, pickup.speed);
        Assert.Contains("sound: SlomoSound", Run("tap", "frames 1", "enter Knife(Clone) SlowPickup"));
        Assert.Equal(0.3f, Time.timeScale);
        Assert.False(pickup.MySprite.enabled);
        // At 0.3 scale each 1/60 s frame advances 0.005 s of game time, so three seconds take
        // about 600 frames. The scale holds through 598 and is back to 1 one frame later.
        Run("frames 598");
        Assert.Equal(0.3f, Time.timeScale);
        Run("frames 1");
        Assert.Equal(1f, Time.timeScale);
        Run("frames 60");
        Assert.Equal(pickup.startPosition.position, pickup.transform.position);
        Assert.Equal((10, 0f, true), (pickup.spawnafterScore, pickup.speed, pickup.MySprite.enabled));
        // Five knives are already stuck, so five more reach the new threshold of 10 and set speed
        // 3 again.
        Stick(5);
        Assert.Equal(3f, pickup.speed);
    }

    [Fact]
    public void RemoveZoneSwitchesAKnifeOff()
    {
        Load("MainLevel", "frames 1", "tap", "enter Knife(Clone) RemoveZone");
        Assert.False(Get("Knife(Clone)").activeSelf);
    }

    [Fact]
    public void AmmoIconsFromMaxAmmoUpAreHidden()
    {
        Load("MainLevel", "frames 1");
        // Icons Ammo0 to Ammo7 are shown and Ammo8 to Ammo11 hidden.
        Assert.Equal(Enumerable.Range(0, 12).Select(i => i < 8), Enumerable.Range(0, 12).Select(i => Get("Ammo" + i).activeSelf));
    }

    [Fact]
    public void InterstitialShowsOnceThenIsNotReady()
    {
        Assert.Contains("HandleInterstitialLoaded event received", Load("MainLevel", "frames 1"));
        var ads = Get<AdmobTests>("Ads");
        ads.ShowInterstitial();
        ads.ShowInterstitial();
        // Run with no commands only collects what the two calls printed. The first call shows and
        // closes the ad, and the second finds none ready.
        InOrder(Run(), "ad: interstitial shown", "HandleInterstitialClosed event received", "Interstitial is not ready yet");
    }
}
