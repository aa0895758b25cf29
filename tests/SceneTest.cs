using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene at time 0, and reads what the game printed.
/// </summary>
public abstract class SceneTest
{
    protected readonly StringWriter Output = new StringWriter();

    protected SceneTest()
    {
        Host.Reset();
        Console.SetOut(Output);
    }

    protected static T Make<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    protected static Collider Player()
    {
        var player = Make<Collider>("Player");
        player.gameObject.tag = "Player";
        return player;
    }

    /// <summary>
    /// Sets a serialized field, as the inspector does.
    /// </summary>
    protected static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }

    protected static void AssertNear(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 1e-3f, "expected " + expected + ", was " + actual);
    }
}
