/*
 * Checks edge rules of the game scripts by building small scenes, driving frames, input and
 * trigger messages through the engine, and asserting on component flags, spawned clones, time
 * scale and the static score. Each fact starts from the base constructor's reset, and the distance
 * fact also resets for each of its cases.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests : Scene
{
    [Fact]
    public void CountdownEndsOnlyOnReachingExactlyZero()
    {
        var round = Make("Round", typeof(countdown), typeof(score), typeof(score_results), typeof(EscapeToLevel27));
        // These are disabled first so the asserts can see whether the countdown switches them on.
        Get<score_results>(round).enabled = Get<EscapeToLevel27>(round).enabled = false;
        // 2.02 s rounds to 101 frames. The asserts expect countdownn at -2 with the end-of-round
        // components still off, so running past zero ends nothing.
        Run(2.02);
        Assert.Equal(-2, Get<countdown>(round).countdownn);
        Assert.True(Get<countdown>(round).enabled && !Get<score_results>(round).enabled && !Get<EscapeToLevel27>(round).enabled);
    }

    [Fact]
    public void BonusShockComesAtMinus500()
    {
        var round = Make("Round", typeof(countdown), typeof(score));
        var shock = Get<bonusshock>(Make("Shock", typeof(bonusshock)));
        (shock.shock, shock.otherObject) = (Prefab("Flash"), round);
        // -450 lies above the threshold, so no Flash clone appears and the score is kept. At -500
        // one clone spawns, the score resets to 0 and both round components are disabled.
        score.scores = -450;
        Engine.Frame();
        Assert.Equal((0, -450), (Spawned("Flash"), score.scores));
        score.scores = -500;
        Engine.Frame();
        Assert.Equal((1, 0), (Spawned("Flash"), score.scores));
        Assert.False(Get<countdown>(round).enabled || Get<score>(round).enabled);
    }

    [Fact]
    public void StruggleEndsAtExactlyThreeHitsAndCountsPressesNotHolds()
    {
        var player = Player();
        var (struggle, parts) = Struggle();
        Engine.Press("Fire1");
        Touch(struggle, player);
        Touch(struggle, player, "OnTriggerStay");
        Engine.Frame();
        Touch(struggle, player, "OnTriggerStay");
        Assert.All(parts, part => Assert.True(part.active));
        Engine.Frame();
        // The parts are expected inactive only after this second press and the exit. A later stay
        // leaves them inactive, damage reads 2, slow motion holds and no Dead clone spawns.
        Engine.Press("Fire1");
        Touch(struggle, player, "OnTriggerExit");
        Assert.All(parts, part => Assert.False(part.active));
        Engine.Frame();
        Touch(struggle, player, "OnTriggerStay");
        Assert.All(parts, part => Assert.False(part.active));
        Assert.Equal(2, Get<quicktimehouse2>(struggle).damage);
        Assert.Equal((0.1f, 0), (Time.timeScale, Spawned("Dead")));
        Assert.Contains(struggle, Engine.objects);
    }

    [Fact]
    public void DistanceLimits()
    {
        var limits = new[] { 200f, 100f, 30f, 20f };
        // Each limit is tried 0.01 inside and exactly on the boundary, which gives eight cases,
        // each on a reset scene.
        foreach (var (limit, inside) in limits.SelectMany(limit => new[] { (limit, true), (limit, false) }))
        {
            Engine.Reset();
            Player(inside ? limit - 0.01f : limit);
            var g = Make("Near", typeof(enemyattack), typeof(enemyattack2), typeof(lookat), typeof(letter), typeof(AudioSource));
            Get<enemyattack>(g).enabled = false;
            g.AddComponent(typeof(enemyattack3));
            Get<enemyattack2>(g).enabled = false;
            Engine.Send(g, limit == 200 ? "OnBecameInvisible" : "OnBecameVisible");
            Engine.Press("Jump");
            Engine.Frame();
            bool turned = g.transform.forward.x > 0.9f;
            // The entries are indexed like limits: 200 checks enemyattack re-enabling itself, 100
            // checks enemyattack2, 30 checks facing the player at +x, and 20 checks anything on
            // screen. At 29.99 the object must turn, and at 30 it must not.
            var acted = new[] { Get<enemyattack>(g).enabled, Get<enemyattack2>(g).enabled, turned, Engine.screen.Any() };
            Assert.Equal(inside, acted[System.Array.IndexOf(limits, limit)]);
        }
    }

    [Fact]
    public void OtherTagsDoNothingInPlayerTriggers()
    {
        var enemy = Make("Enemy");
        enemy.tag = "enemy";
        var level = Make("Level", typeof(szenenwechsel), typeof(doorsstore), typeof(destroyObject), typeof(movingwall), typeof(Animation));
        Get<szenenwechsel>(level).szene = 9;
        var house = Make("House", typeof(quicktimehouse), typeof(spawnobject), typeof(tausch), typeof(script), typeof(AudioSource), typeof(Animation));
        Get<spawnobject>(house).ersatzobjekt = Get<tausch>(house).ersatzobjekt = Prefab("Spawn");
        foreach (var message in new[] { "OnTriggerEnter", "OnTriggerStay", "OnTriggerExit" })
            Touch(enemy, Make("Trigger", typeof(death), typeof(trigger), typeof(leaver), typeof(krakenkill), typeof(SekteOn), typeof(storedoor)), message);
        Touch(level, enemy);
        Touch(house, enemy);
        Run(2);
        // Six objects are the enemy, the level, the house and the three triggers, so nothing was
        // created or removed. loadedLevel stays -1 rather than 9.
        Assert.Equal((-1, 1f, 0, 6), (Application.loadedLevel, Time.timeScale, Spawned("Spawn"), Engine.objects.Count));
        Assert.Null(Get<Animation>(level).playing);
    }
}
