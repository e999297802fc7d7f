/*
 * Gives every test a fresh scene, because the constructor resets the static engine before each
 * one. Helpers build objects the way a scene would and deliver trigger messages by SendMessage
 * rather than physics. Listener records the notifications it subscribes to, and Played counts
 * started sounds, so tests assert on events rather than on a script's inner state.
 */
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and builds its objects as a scene would.</summary>
public abstract class SceneTest
{
    /// <summary>
    /// xUnit makes a new instance for every test, so this reset runs before each test.
    /// </summary>
    protected SceneTest() => Engine.Reset();

    protected static T Add<T>(string name = "Object") where T : Component, new() => new GameObject(name).AddComponent<T>();
    protected static Collider Other() => Add<Collider>("Other");
    protected static Collider Player()
    {
        // The Player tag is what the scripts react to; Other gives an untagged collider for the
        // cases that must be ignored.
        GameObject car = new("Car") { tag = "Player" };
        car.AddComponent<Rigidbody>();
        return car.AddComponent<Collider>();
    }
    protected static void Enter(Component trigger, Collider other) => trigger.gameObject.SendMessage("OnTriggerEnter", other);
    protected static void Exit(Component trigger, Collider other) => trigger.gameObject.SendMessage("OnTriggerExit", other);
    protected static int Played(string sound) => MasterAudio.playing.FindAll(p => p.sound == sound).Count;
}

/// <summary>Records the notifications it observes and the ParkOK message.</summary>
public class Listener : MonoBehaviour
{
    public List<NotificationCenter.Notification> notes = new();
    public GameObject parked;

    public static Listener Of(params string[] names)
    {
        Listener listener = new GameObject("Listener").AddComponent<Listener>();
        foreach (string name in names)
        {
            // The private methods below share these names, and each adds the note it gets to
            // notes.
            NotificationCenter.DefaultCenter.AddObserver(listener, name);
        }
        return listener;
    }
    void EatStar(NotificationCenter.Notification note) => notes.Add(note);
    void MissionComplete(NotificationCenter.Notification note) => notes.Add(note);
    void GoodChange(NotificationCenter.Notification note) => notes.Add(note);
    void ParkComplete(NotificationCenter.Notification note) => notes.Add(note);
    void RideCar(NotificationCenter.Notification note) => notes.Add(note);
    void UnRideCar(NotificationCenter.Notification note) => notes.Add(note);
    /// <summary>
    /// Gets a GameObject, not a Notification, and is sent to the object it sits on.
    /// </summary>
    void ParkOK(GameObject car) => parked = car;
}
