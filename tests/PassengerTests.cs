/*
 * Covers the taxi passenger flow: parking at a stand, picking up, door animations, dropping off
 * with payment, and the counter over pick and drop pairs. The static fields
 * PickPassenger.IsPassengerPicked and resetPositions, and PassengerHandler.Pcount, carry state
 * between the components. The tests set these directly and check how each component hands them on.
 * Animator states such as "Finished" are played by hand to end an animation.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PassengerTests : Host
{
    [Fact]
    public void ParkingEnablesPickupWhichPicksThePassenger()
    {
        // The stand stays inactive while its two components are wired and is activated once all
        // fields are set. PickPassenger starts disabled so that enabling it can be observed.
        GameObject stand = Obj("stand", false);
        LevelOneParking parking = stand.AddComponent<LevelOneParking>();
        parking.gPController = Bar();
        PickPassenger pick = stand.AddComponent<PickPassenger>();
        pick.enabled = false;
        pick.ParkingController = Bar();
        pick.BlackOut = Obj("blackout", false);
        pick.inactiveObjects = new[] { Obj("road") };
        pick.activeObjects = new[] { Obj("pickup", false) };
        pick.doorClosed = pick.activeObjects[0].AddComponent<Animator>();
        stand.SetActive(true);
        // The flag is set true first so the assert can show that parking clears it.
        PickPassenger.IsPassengerPicked = true;

        Engine.Step(0.25f);
        // Within these five seconds pickup is enabled and the flag cleared, even though the
        // entering collider is untagged.
        Enter(stand, "Untagged");
        Run(5);
        Assert.True(pick.enabled);
        Assert.False(PickPassenger.IsPassengerPicked);

        // The player staying five seconds brings the blackout. Half a second later the road is
        // hidden and the pickup scene shown.
        Enter(stand);
        Run(5);
        Assert.True(pick.BlackOut.activeSelf);
        Run(0.5f);
        Assert.False(pick.inactiveObjects[0].activeSelf);
        Assert.True(pick.activeObjects[0].activeSelf);

        // Ending the door animation marks the passenger picked, requests a position reset and
        // swaps the scene objects back.
        pick.doorClosed.Play("Finished");
        Engine.Step(0.25f);
        Assert.True(PickPassenger.IsPassengerPicked);
        Assert.True(PickPassenger.resetPositions);
        Assert.True(pick.inactiveObjects[0].activeSelf);
        Assert.False(pick.activeObjects[0].activeSelf);
    }

    [Fact]
    public void PassengersWalkToTheDoorAndDoorFollowsThem()
    {
        DoorOpening door = Obj("door").AddComponent<DoorOpening>();
        door.door = Obj("car").AddComponent<Animator>();
        door.Passengers = new[] { Obj("bob").AddComponent<Animator>(), Obj("nina").AddComponent<Animator>() };
        door.PassengersPosition = Objs(2, true);
        door.targetPosition = Obj("target");
        door.targetPosition.transform.position = new Vector3(1, 2, 3);

        // A passenger entering sets OpenDoor on the second passenger's animator. The car door
        // opens when the first passenger reaches "doorOpen" and closes when the second reaches
        // "sitting".
        Enter(door.gameObject, "Passenger");
        Assert.True(door.Passengers[1].GetBool("OpenDoor"));
        door.Passengers[0].Play("doorOpen");
        Engine.Step(0.25f);
        Assert.True(door.door.GetBool("doorOpen"));
        Assert.False(door.door.GetBool("doorClosed"));
        door.Passengers[1].Play("sitting");
        Engine.Step(0.25f);
        Assert.True(door.door.GetBool("doorClosed"));

        // The reset request stays pending while Pcount is 6 and is consumed at 7. Consuming it
        // moves the markers to the target's z of 3 and clears OpenDoor.
        PickPassenger.resetPositions = true;
        PassengerHandler.Pcount = 6;
        Engine.Step(0.25f);
        Assert.True(PickPassenger.resetPositions);
        PassengerHandler.Pcount = 7;
        Engine.Step(0.25f);
        Assert.False(PickPassenger.resetPositions);
        Assert.Equal(3, door.PassengersPosition[1].transform.position.z);
        Assert.False(door.Passengers[0].GetBool("OpenDoor"));
    }

    static PassengerDrop DropZone()
    {
        PassengerDrop drop = Obj("drop").AddComponent<PassengerDrop>();
        drop.ParkingController = Bar();
        drop.BlackOut = Obj("blackout", false);
        drop.inactiveObjects = new[] { Obj("road") };
        drop.activeObjects = new[] { Obj("dropScene", false) };
        drop.Car = Obj("car").AddComponent<Animator>();
        return drop;
    }

    /// <summary>
    /// Seven drop, pick and image objects, all active, indexed by the passenger count.
    /// </summary>
    static PassengerHandler Pairs()
    {
        PassengerHandler handler = Obj("handler").AddComponent<PassengerHandler>();
        handler.Drop = Objs(7, true);
        handler.Pick = Objs(7, true);
        handler.Images = Objs(7, true);
        return handler;
    }

    [Fact]
    public void DroppedPassengerPaysAndNextPassengerIsShown()
    {
        Text coins = Money();
        PassengerDrop drop = DropZone();
        DropPassenger leave = Obj("leave").AddComponent<DropPassenger>();
        leave.Car = drop.Car;
        leave.Passengers = new[] { Obj("bob").AddComponent<Animator>() };
        leave.PassengersPosition = new[] { Obj("marker") };
        leave.targetPosition = Obj("target");
        leave.targetPosition.transform.position = new Vector3(0, 0, 9);
        // Pcount starts at 2 with a passenger on board, so this drop should pay, advance the count
        // to 3, show pick 3 and hide drop 2.
        PassengerHandler handler = Pairs();
        PassengerHandler.Pcount = 2;
        PickPassenger.IsPassengerPicked = true;

        Park(drop.gameObject);
        Assert.True(drop.activeObjects[0].activeSelf);
        Assert.False(PickPassenger.IsPassengerPicked);

        // With the car door held open the passenger is told to open it. Its arrival at the leave
        // trigger pays 300 coins and closes the car door.
        drop.Car.Play("DoorRemainOpen");
        Engine.Step(0.25f);
        Assert.True(leave.Passengers[0].GetBool("DoorOpen"));
        Enter(leave.gameObject, "Passenger");
        Engine.Step(0.25f);
        Assert.Equal("+300", coins.text);
        Assert.Equal(300, MoneyHandler.coins);
        Assert.True(drop.Car.GetBool("DoorClosed"));

        // After "Finished" plays, half a second restores the road, advances Pcount and moves the
        // passenger marker to the target at z = 9.
        drop.Car.Play("Finished");
        Run(0.5f);
        Assert.Equal(3, PassengerHandler.Pcount);
        Assert.True(drop.inactiveObjects[0].activeSelf);
        Assert.False(drop.activeObjects[0].activeSelf);
        Assert.Equal(9, leave.PassengersPosition[0].transform.position.z);
        Assert.True(handler.Pick[3].activeSelf);
        Assert.False(handler.Drop[2].activeSelf);
    }

    [Fact]
    public void DropZoneIgnoresACarWithNoPassenger()
    {
        PassengerDrop drop = DropZone();
        // With no passenger on board, parking the full time changes nothing: the parking bar,
        // blackout and drop scene all stay off.
        PickPassenger.IsPassengerPicked = false;
        Park(drop.gameObject);
        Assert.False(drop.ParkingController.activeSelf);
        Assert.False(drop.BlackOut.activeSelf);
        Assert.False(drop.activeObjects[0].activeSelf);
    }

    [Fact]
    public void PassengerPairWrapsAtSeven()
    {
        PassengerHandler handler = Pairs();
        // With PFlag set, a count of 7 wraps to 0 on the next frame, showing image 0 and hiding
        // image 6.
        PassengerHandler.Pcount = 7;
        PassengerHandler.PFlag = true;
        Engine.Step(0.25f);
        Assert.Equal(0, PassengerHandler.Pcount);
        Assert.True(handler.Images[0].activeSelf);
        Assert.False(handler.Images[6].activeSelf);
    }
}
