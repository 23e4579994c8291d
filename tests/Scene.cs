/*
 * Gives each fact a reset scene plus helpers that build objects with colliders, place the player
 * on the x axis, make prefabs, count their clones, send paired trigger messages and step fixed
 * frames.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds scene objects on the engine stand-in as the example host does; each test starts
/// from a fresh scene.</summary>
public abstract class Scene
{
    protected Scene()
    {
        Engine.Reset();
        // score.scores is a static field and is cleared here explicitly.
        score.scores = 0;
    }

    protected static GameObject Make(string name, params Type[] components)
    {
        var g = new GameObject(name);
        // The collider is added before anything else on every object, so Touch always has one to
        // hand over.
        g.AddComponent(typeof(Collider));
        foreach (var type in components)
            g.AddComponent(type);
        return g;
    }

    protected static T Get<T>(GameObject g) where T : Component => (T)g.GetComponent(typeof(T));

    protected static GameObject Player(float x = 0)
    {
        var player = Make("Player");
        player.tag = "Player";
        player.transform.position = new Vector3(x, 0, 0);
        return player;
    }

    protected static Transform Prefab(string name) => new GameObject(name, false).transform;

    /// <summary>
    /// Copies carry a (Clone) suffix, so only Flash(Clone) is counted and the Flash prefab itself
    /// is not.
    /// </summary>
    protected static int Spawned(string name) => Engine.objects.Count(g => g.name == name + "(Clone)");

    protected static void Touch(GameObject a, GameObject b, string message = "OnTriggerEnter")
    {
        // Both sides get the message, and each receives the other's collider.
        Engine.Send(a, message, b.GetComponent(typeof(Collider)));
        Engine.Send(b, message, a.GetComponent(typeof(Collider)));
    }

    protected static void Run(double seconds)
    {
        // Each frame is 0.02 s, so 2 s gives 100 frames and 2.02 s gives 101.
        for (var frames = Math.Round(seconds / 0.02); frames > 0; frames--)
            Engine.Frame();
    }

    /// <summary>A quicktimehouse2 at slow motion with its five parts, all active.</summary>
    protected static (GameObject, GameObject[]) Struggle()
    {
        // The time scale is set to 0.1 before the house is built, and the struggle fact later
        // expects it still at 0.1.
        Time.timeScale = 0.1f;
        var struggle = Make("Struggle", typeof(quicktimehouse2));
        var house = Get<quicktimehouse2>(struggle);
        var parts = new[] { "Blade", "Hand", "Splat", "Splatt", "Splattt" }.Select(name => Make(name)).ToArray();
        (house.blade, house.hand) = (parts[0], parts[1]);
        (house.splat, house.splatt, house.splattt) = (parts[2].transform, parts[3].transform, parts[4].transform);
        (house.blood, house.dead) = (Prefab("Blood"), Prefab("Dead"));
        return (struggle, parts);
    }
}
