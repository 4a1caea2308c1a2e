using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static scene, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the host's part: builds the objects a scene would hold and runs frames of a quarter second.
/// </summary>
public abstract class Host : IDisposable
{
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter Log = new StringWriter();

    protected Host()
    {
        Engine.Reset();
        Console.SetOut(Log);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected static GameObject Obj(string name = "obj", bool active = true)
    {
        GameObject obj = new GameObject(name);
        obj.SetActive(active);
        return obj;
    }

    protected static GameObject[] Objs(int count, bool active)
    {
        return Enumerable.Range(0, count).Select(i => Obj("obj" + i, active)).ToArray();
    }

    protected static GameObject Bar()
    {
        return Obj("bar").AddComponent<Image>().gameObject;
    }

    protected static void Run(float seconds)
    {
        for (int i = 0; i < seconds * 4; i++)
            Engine.Step(0.25f);
    }

    protected static void Enter(GameObject zone, string tag = "Player", string message = "OnTriggerEnter")
    {
        GameObject other = Obj(tag);
        other.tag = tag;
        zone.SendMessage(message, other.AddComponent<Collider>());
    }

    protected static void Exit(GameObject zone)
    {
        Enter(zone, "Player", "OnTriggerExit");
    }

    // The player arrives after the zone has started, then stays 5 s and through the blackout.
    protected static void Park(GameObject zone)
    {
        Engine.Step(0.25f);
        Enter(zone);
        Run(5.75f);
    }

    // MoneyHandler with its popup; returns the popup text.
    protected static Text Money()
    {
        GameObject popup = Obj("coinsAnim", false);
        MoneyHandler money = Obj("money").AddComponent<MoneyHandler>();
        money.coinsAnim = popup;
        money.CoinsText = popup.AddComponent<Animator>();
        money.CoinsTextAnim = popup.AddComponent<Text>();
        return money.CoinsTextAnim;
    }
}
