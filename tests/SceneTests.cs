/*
 * Checks the scripts through the same Scene helpers the example uses. xUnit makes a new class
 * instance for each test, so each test gets a fresh Scene, and its constructor resets the static
 * object list and dialogue flags.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SceneTests
{
    Scene s = new();

    [Fact]
    public void DialogueAlternatesUntilSpeaker2RunsOut()
    {
        // Expected: the speakers alternate, and the talk ends after Guard's second line, once
        // Rider has none left; the trigger object is then gone.
        Assert.Equal(new[] { "Guard: Halt!", "Rider: Friend.", "Guard: Pass." }, s.Talk(s.player));
        Assert.DoesNotContain(s.talk.gameObject, GameObject.scene);
    }

    [Fact]
    public void DialogueEndsWhenSpeaker1RunsOut()
    {
        s.talk.P2Dialog = new[] { "Friend.", "Bye." };
        Time.timeScale = 0;
        // Expected: Halt!, Friend., Pass. and Bye., ending when Guard runs out; the zeroed time
        // scale must be back at 1.
        Assert.Equal(4, s.Talk(s.player).Count);
        Assert.Equal(1, Time.timeScale);
        Assert.DoesNotContain(s.talk.gameObject, GameObject.scene);
    }

    [Fact]
    public void OtherCollidersChangeNothing()
    {
        Assert.Empty(s.Talk(s.stranger));
        s.Enter(s.smokeZone, s.stranger);
        s.Enter(s.carZone, s.stranger);
        Assert.Contains(s.smokeZone.particle, GameObject.scene);
        Assert.False(s.car.gameObject.activeSelf);
    }

    [Fact]
    public void PlayerRemovesParticle()
    {
        s.Enter(s.smokeZone, s.player);
        Assert.DoesNotContain(s.smokeZone.particle, GameObject.scene);
    }

    [Fact]
    public void PlayerShowsCar()
    {
        s.Enter(s.carZone, s.player);
        Assert.True(s.car.gameObject.activeSelf);
    }

    [Fact]
    public void PlayerGetsInAndOutWhileMinimapSwitches()
    {
        s.Frame();
        Assert.True(s.carButtons.EnterButton.activeSelf);
        s.carButtons.EnterCarNow();
        s.Frame();
        Assert.False(s.player.gameObject.activeSelf);
        Assert.Equal(s.car.transform.position, s.map.transform.position);
        s.carButtons.ExitCarNow();
        s.Frame();
        Assert.True(s.player.gameObject.activeSelf);
        Assert.Equal(s.player.transform.position, s.map.transform.position);
    }

    [Fact]
    public void EnterButtonHiddenWithoutCarInReach()
    {
        // At z 50 the car at z 2 is 48 units away, beyond the 3-unit reach.
        s.player.transform.position = new(0, 0, 50);
        s.Frame();
        Assert.False(s.carButtons.EnterButton.activeSelf);
    }

    [Fact]
    public void NpcLoopsThroughWaypoints()
    {
        var reached = new List<int> { 0 };
        for (int frame = 0; frame < 400; frame++)
        {
            s.Frame();
            int i = Array.FindIndex(s.npc.Objects, w => (w.transform.position - s.npc.transform.position).Length() < 5);
            // Records each newly reached waypoint within 5 units. Seeding the list with 0 means a
            // first arrival at waypoint 0 adds nothing, so [0, 1, 2, 0] means the NPC returned to
            // waypoint 0 after waypoints 1 and 2.
            if (i >= 0 && i != reached[^1]) reached.Add(i);
        }
        Assert.Equal(new[] { 0, 1, 2, 0 }, reached[..4]);
    }
}
