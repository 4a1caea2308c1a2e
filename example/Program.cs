/*
 * Builds one taxi level from plain objects, wires the game's scripts to them, and then plays it
 * frame by frame. Engine.Step frames advance time, SendMessage takes the place of physics
 * triggers, and Animator.Play marks a clip as having reached a named state. The road and blackout
 * objects are shared by the stand, drop zone and fuel station scripts. Each trigger is followed by
 * enough frames for the scripts to act, and finished animations are marked before the car leaves.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for one taxi level: builds the level from the game's components, sends what
/// physics and animation would send, and runs frames of a quarter second.
/// </summary>
static class Program
{
    static GameObject Obj(string name, bool active = true)
    {
        // Every new object starts active and is registered with the engine, so SetActive(false)
        // only matters for objects asked to start hidden; scripts added to a hidden object get no
        // Awake or OnEnable until it is shown.
        GameObject obj = new GameObject(name);
        obj.SetActive(active);
        return obj;
    }

    static GameObject[] Objs(string name, int count)
    {
        // The index is appended to each name, so Objs("Drop", 7) gives Drop0 to Drop6.
        return Enumerable.Range(0, count).Select(i => Obj(name + i)).ToArray();
    }

    static GameObject Bar(string name)
    {
        return Obj(name).AddComponent<Image>().gameObject;
    }

    static void Run(float seconds)
    {
        // Each pass is one 0.25 s frame, so Run(5.5f) runs 22 frames; a length that is not a
        // multiple of a quarter rounds up, as 0.3 gives two frames.
        for (int i = 0; i < seconds * 4; i++)
            Engine.Step(0.25f);
    }

    static void Say(string what)
    {
        Console.WriteLine("-- " + what);
    }

    static int Main()
    {
        GameObject popup = Obj("CoinsPopup", false);
        MoneyHandler money = Obj("Money").AddComponent<MoneyHandler>();
        money.coinsAnim = popup;
        money.CoinsText = popup.AddComponent<Animator>();
        money.CoinsTextAnim = popup.AddComponent<Text>();

        Collider car = Obj("PlayerCar").AddComponent<Collider>();
        car.gameObject.tag = "Player";
        Collider passenger = Obj("Passenger").AddComponent<Collider>();
        passenger.gameObject.tag = "Passenger";
        GameObject blackOut = Obj("BlackOut", false);
        GameObject road = Obj("Road");

        PickPassenger pick = Obj("TaxiStand").AddComponent<PickPassenger>();
        pick.ParkingController = Bar("PickBar");
        pick.BlackOut = blackOut;
        pick.inactiveObjects = new[] { road };
        pick.activeObjects = new[] { Obj("PickScene", false) };
        pick.doorClosed = pick.activeObjects[0].AddComponent<Animator>();

        PassengerDrop drop = Obj("DropZone").AddComponent<PassengerDrop>();
        drop.ParkingController = Bar("DropBar");
        drop.BlackOut = blackOut;
        drop.inactiveObjects = new[] { road };
        drop.activeObjects = new[] { Obj("DropScene", false) };
        drop.Car = drop.activeObjects[0].AddComponent<Animator>();

        DropPassenger dropPoint = Obj("DropPoint").AddComponent<DropPassenger>();
        dropPoint.Car = drop.Car;
        dropPoint.Passengers = new[] { passenger.gameObject.AddComponent<Animator>() };
        dropPoint.PassengersPosition = new[] { passenger.gameObject };
        dropPoint.targetPosition = Obj("PassengerStart");

        PassengerHandler passengers = Obj("Passengers").AddComponent<PassengerHandler>();
        passengers.Drop = Objs("Drop", 7);
        passengers.Pick = Objs("Pick", 7);
        passengers.Images = Objs("Image", 7);

        GasFilling gas = Obj("FuelStation").AddComponent<GasFilling>();
        gas.ParkingController = Bar("FuelBar");
        gas.BlackOut = blackOut;
        gas.inactiveObjects = new[] { road };
        gas.activeObjects = new[] { Obj("FuelScene", false) };
        gas.bar = Obj("FillingBar", false);
        gas.fillingBar = gas.bar.AddComponent<Animator>();

        // One frame first, so every script runs Start before any trigger arrives.
        Run(0.25f);
        Say("The car parks at the taxi stand for 5 s.");
        // SendMessage hands the car's collider to each script on the stand that has an
        // OnTriggerEnter method.
        pick.gameObject.SendMessage("OnTriggerEnter", car);
        Run(5.5f);
        Say("The door animation finishes.");
        // Play only sets the state that GetCurrentAnimatorStateInfo reports, so a later
        // IsName("Finished") check on this animator becomes true.
        pick.doorClosed.Play("Finished");
        Run(0.25f);
        pick.gameObject.SendMessage("OnTriggerExit", car);
        Console.WriteLine("Passenger on board: " + PickPassenger.IsPassengerPicked);

        Say("The car parks at the drop point for 5 s and the door opens.");
        drop.gameObject.SendMessage("OnTriggerEnter", car);
        Run(5.5f);
        drop.Car.Play("DoorRemainOpen");
        Run(0.25f);
        Say("The passenger walks out and pays.");
        dropPoint.gameObject.SendMessage("OnTriggerEnter", passenger);
        Run(0.25f);
        Console.WriteLine("Coins popup: " + money.CoinsTextAnim.text);
        // The popup's Animator is the field named CoinsText; this marks that animation as ended.
        money.CoinsText.Play("Finished");
        drop.Car.Play("Finished");
        Run(0.25f);
        drop.gameObject.SendMessage("OnTriggerExit", car);
        Console.WriteLine("Next passenger: " + PassengerHandler.Pcount);

        Say("The car fills up at the fuel station.");
        gas.gameObject.SendMessage("OnTriggerEnter", car);
        Run(5.75f);
        Console.WriteLine("Coins popup: " + money.CoinsTextAnim.text);
        money.CoinsText.Play("Finished");
        gas.fillingBar.Play("Finished");
        Run(0.25f);
        gas.gameObject.SendMessage("OnTriggerExit", car);

        // GetInt gives 0 when nothing was saved under the key.
        Console.WriteLine("Coins saved: " + PlayerPrefs.GetInt("Coins"));
        return 0;
    }
}
