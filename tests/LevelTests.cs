// Jobs 14 to 21: playing a level with the ball, deaths, crystals, platforms, motion, spawning, music and the level end.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
    /// <summary>
    /// Looked up by name on every read, since a load builds new objects; Find gives null when no
    /// object has the name.
    /// </summary>
    static Rigidbody Ball => Find("burti").rigidbody;

    /// <summary>
    /// The tests either parse these texts as numbers (the timer) or compare them exactly as shown.
    /// </summary>
    static string Text(string name) => Find(name).GetComponent<GUIText>().text;

    [Fact]
    public void AxesPushTheBallInTheAirOnlyWithinTheAirWindowAndTheTimerCounts()
    {
        Do("load 2", "hold Horizontal 1", "wait 1");
        Assert.True(Ball.velocity.x > 5);
        // At 3.6 s the axis is still held, so an x speed unchanged to three decimals over the next
        // 0.5 s shows the push has stopped acting by then.
        Do("wait 2.6");
        float speed = Ball.velocity.x;
        Do("wait 0.5");
        Assert.Equal(speed, Ball.velocity.x, 3);
        // About 4.2 s have passed since the level loaded.
        Assert.InRange(float.Parse(Text("drotextura")), 4, 4.5f);
    }

    [Fact]
    public void OnTheGroundTheBallRollsAndJumpsOnce()
    {
        // Touching the plane first puts the ball on the ground, where 0.4 s of Vertical must give
        // a positive spin about x.
        Do("load 2", "touch plane", "hold Vertical 1", "wait 0.4");
        Assert.True(Ball.angularVelocity.x > 0);
        // Vertical is released before the jump. The first space must give an upward speed of 4.5
        // to 5, and a second press straight after must not bring it back into that range.
        Do("hold Vertical 0", "key space");
        Assert.InRange(Ball.velocity.y, 4.5f, 5);
        Do("key space");
        Assert.True(Ball.velocity.y < 4.5f);
    }

    [Fact]
    public void AQuickDoubleTapDashesAndASlowOneDoesNot()
    {
        // Two presses 0.4 s apart count as slow and leave the z speed under 1 either way. The two
        // presses in one command count as quick and give 24 to 25.
        Do("load 2", "touch plane", "key w", "wait 0.4", "key w");
        Assert.True(Math.Abs(Ball.velocity.z) < 1);
        Do("key w w");
        Assert.InRange(Ball.velocity.z, 24, 25);
    }

    [Fact]
    public void DeathDarkensAndRespawnsAtTheCheckpointWhichFiresOnce()
    {
        Do("load 2");
        var checkpoint = Find("chekpoint").transform.position;
        // Touching the checkpoint moves the respawn marker onto it and removes the checkpoint, so
        // it cannot fire a second time.
        Do("touch chekpoint");
        Near(checkpoint, Find("gamcheni").transform.position);
        Assert.Null(Find("chekpoint"));
        // After the death the timeline runs like this: fully dark with the death pending at 0.5 s,
        // back at the checkpoint with nothing pending at 1 s, and clear again by 3.1 s.
        Do("touch sikvdili", "wait 0.5");
        Assert.Equal(1, Find("gashaveba").GetComponent<Renderer>().material.color.a);
        Assert.True(GameControl.deathPending);
        Do("wait 0.5");
        Near(checkpoint, Find("burti").transform.position);
        Assert.False(GameControl.deathPending);
        Do("wait 2.1");
        Assert.Equal(0, Find("gashaveba").GetComponent<Renderer>().material.color.a);
    }

    [Fact]
    public void CrystalsCountAndSpawnParticlesWhileThePitchClimbsAndTurnsBack()
    {
        Do("load 2");
        // Five copies at Vector3.up make six crystals, and the copies carry the (Clone) names that
        // the touch list uses.
        for (int i = 0; i < 5; i++) UnityEngine.Object.Instantiate(Find("bonusi"), Vector3.up, Quaternion.identity);
        var pitches = new List<double>();
        foreach (var pickup in new[] { "bonusi", "bonusi(Clone)", "bonusi(Clone)", "bonusi(Clone)", "bonusi(Clone)", "bonusi(Clone)" })
        {
            Do("touch " + pickup);
            // Rounded to two places so that the pitch steps compare exactly with the expected
            // doubles.
            pitches.Add(Math.Round(Find("burti").GetComponent<AudioSource>().pitch, 2));
        }
        // The pitch moves in steps of 0.2: up from 1.2 to 1.4, held once, down to 1, then up
        // again.
        Assert.Equal(new[] { 1.2, 1.4, 1.4, 1.2, 1, 1.2 }, pitches);
        Assert.Equal("6", Text("kristalebi"));
        // One particle copy per pickup, six in all.
        Assert.Equal(6, Engine.objects.Count(g => g.name == "partiklebi(Clone)"));
    }

    [Fact]
    public void TheExitShowsTheEndScreenSavesProgressAndOpensTheNextLevel()
    {
        // Slot 4 starts with 5 crystals, time 10 and level 0. After one crystal and the exit from
        // scene 2, it must hold 6 crystals, 10 plus the shown time, and level 1.
        Save(4, "Nino", 5, 10, 0);
        Profile = "Nino";
        var end = Do("load 2", "touch bonusi", "wait 0.5", "touch gasvla");
        string time = Text("drotextura");
        Assert.Contains("Label: YOU HAVE COLLECTED: 1 CRYSTALS\n  Label: YOUR TIME IS: " + time + "\n  Button: NEXT LEVEL\n  Button: MAIN MENU", end);
        Assert.Equal(new[] { "Nino", "6", (10 + float.Parse(time)).ToString(), "1" }, Slot(4));
        // The end screen turns off the orbit camera, and a further second leaves the timer text
        // unchanged.
        Assert.False(Find("Main Camera").GetComponent<MouseOrbit>().enabled);
        Do("wait 1");
        Assert.Equal(time, Text("drotextura"));
        // NEXT LEVEL opens scene 3 and stores 2 in playerlevel.
        Assert.Contains("level 3", Do("click NEXT LEVEL"));
        Assert.Equal(2, PlayerPrefs.GetInt("playerlevel"));
    }

    [Fact]
    public void TheLastLevelCongratulatesAndAReplayedLowerLevelSavesNothing()
    {
        // Finishing scene 13 raises the slot's level from 11 to 12 and shows no NEXT LEVEL.
        // Replaying scene 2 afterwards, which is below the saved level, leaves every line of the
        // slot as it was.
        Save(1, "Nino", 5, 10, 11);
        Profile = "Nino";
        var end = Do("load 13", "touch gasvla");
        Assert.Contains("Label: CONGRATULATIONS", end);
        Assert.DoesNotContain("NEXT LEVEL", end);
        Assert.Equal("12", Slot(1)[3]);
        var saved = Slot(1);
        Do("click MAIN MENU", "load 2", "touch bonusi", "touch gasvla");
        Assert.Equal(saved, Slot(1));
    }

    [Theory]
    [InlineData("vardna", "vardna")]
    [InlineData("vardna2", "vardna2")]
    [InlineData("chamovardna", "chamosavardni")]
    [InlineData("chamtvreva chamosavardni", "chamtvreva")]
    [InlineData("tivtiva", "tivtiva")]
    public void PlatformsFallAfterTheirHitAndArePutBackOnADeath(string hit, string falls)
    {
        // In the chamovardna case the touched object and the falling one differ, so the start
        // position and all the checks follow falls.
        Do("load 2");
        var start = Find(falls).transform.position;
        // After a second the falling object has gained a rigidbody and dropped more than 0.5. A
        // death restores it within 0.1 s to its exact start, with no rigidbody and a collider that
        // is not a trigger.
        Do("touch " + hit, "wait 1");
        Assert.True(Find(falls).rigidbody);
        Assert.True(Find(falls).transform.position.y < start.y - 0.5f);
        Do("touch sikvdili", "wait 0.1");
        Assert.Equal(start, Find(falls).transform.position);
        Assert.False(Find(falls).rigidbody);
        Assert.False(Find(falls).collider.isTrigger);
    }

    [Fact]
    public void TheFallenFloatFloatsAndStopsFloatingWhenPutBack()
    {
        // Ten seconds lets the fallen float settle, and its height must stay between -2.5 and 1
        // while the Floater runs.
        Do("load 2", "touch tivtiva", "wait 10");
        Assert.True(Find("tivtiva").GetComponent<Floater>().enabled);
        Assert.InRange(Find("tivtiva").transform.position.y, -2.5f, 1);
        Do("touch sikvdili");
        Assert.False(Find("tivtiva").GetComponent<Floater>().enabled);
    }

    [Fact]
    public void SpinnersTurnAboutTheirAxesAndTheWandererDrifts()
    {
        Do("load 2", "wait 1");
        var wandered = Find("SmoothRandomPosition").transform.position;
        // Each rotation must keep its own axis in place within 0.05. Also |w| must be under 0.99,
        // and since w is the cosine of half the angle, the object has turned by more than about 16
        // degrees.
        foreach (var (name, axis) in new[] { ("bzriala", Vector3.up), ("ForwardSpinner", Vector3.forward), ("turi", Vector3.forward), ("garsi", Vector3.forward), ("kristali", Vector3.up) })
        {
            var turned = Find(name).transform.rotation;
            Near(axis, turned * axis);
            Assert.True(Math.Abs(turned.w) < 0.99f);
        }
        // Over one more second the wanderer must move, but by no more than 2 on any axis.
        Do("wait 1");
        Assert.NotEqual(wandered, Find("SmoothRandomPosition").transform.position);
        Near(wandered, Find("SmoothRandomPosition").transform.position, 2);
    }

    [Fact]
    public void TheSpawnerCopiesAtStartAndFireSpawnsWhereTheRayHits()
    {
        Do("load 2");
        Assert.NotNull(Find("snowball(Clone)"));
        // Firing at screen point 640, 400 must spawn the copy at the ball's x and at its z minus
        // 0.5, to two places.
        Do("fire 640 400");
        var ball = Find("burti").transform.position;
        var spawned = Find("spawned(Clone)").transform.position;
        Assert.Equal(ball.z - 0.5f, spawned.z, 2);
        Assert.Equal(ball.x, spawned.x, 2);
    }

    [Fact]
    public void MusicPlaysARandomTrackOfOneToThreeWheneverNonePlays()
    {
        Do("load 2");
        var music = Find("MusicPlayer").GetComponent<AudioSource>();
        var tracks = Find("MusicPlayer").GetComponent<MusicPlayer>().musikebi;
        Assert.True(music.isPlaying);
        // Clips of 0.01 s end inside each 0.02 s wait, so sixty waits give many picks. The indices
        // seen must be exactly 1 to 3: index 0 is never picked, and every clip played is one of
        // the listed tracks, since IndexOf gives -1 otherwise.
        foreach (var t in tracks) t.length = 0.01f;
        music.Play();
        var picked = new SortedSet<int>();
        for (int i = 0; i < 60; i++)
        {
            Do("wait 0.02");
            picked.Add(Array.IndexOf(tracks, music.clip));
        }
        Assert.Equal(new[] { 1, 2, 3 }, picked);
    }
}
