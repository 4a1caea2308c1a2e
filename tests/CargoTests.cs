/*
 * Checks the cargo stops by driving frames, triggers and animator states by hand. The stops are a
 * loading bay that swaps the road for its scene and back, its refusal of a quick re-entry, a boot
 * that drops its cargo after a touch, and an unloading bay that pays and returns the man. Each
 * test builds its objects with the Host helpers and lets a first frame run Start where the order
 * matters.
 */
using UnityEngine;
using Xunit;

public class CargoTests : Host
{
    static CargoDelivery Loading()
    {
        CargoDelivery cargo = Obj("loading").AddComponent<CargoDelivery>();
        cargo.ParkingController = Bar();
        cargo.BlackOut = Obj("blackout", false);
        cargo.inactiveObjects = new[] { Obj("road") };
        cargo.activeObjects = new[] { Obj("loadingScene", false) };
        cargo.Car = cargo.activeObjects[0].AddComponent<Animator>();
        cargo.CargoMan = Obj("man");
        cargo.Luggage1 = Obj("luggage1");
        cargo.Luggage2 = Obj("luggage2");
        cargo.CargoManposition = Obj("manMarker");
        cargo.Luggage1Position = Obj("luggage1Marker");
        cargo.Luggage2Position = Obj("luggage2Marker");
        // Only this marker is moved off the origin, so the x of 4 asserted later can only come
        // from the marker.
        cargo.Luggage2Position.transform.position = new Vector3(4, 0, 0);
        return cargo;
    }

    [Fact]
    public void LoadingFinishesWithManAndLuggageAtTheirMarkers()
    {
        CargoDelivery cargo = Loading();
        Park(cargo.gameObject);
        Assert.False(cargo.inactiveObjects[0].activeSelf);
        Assert.True(cargo.activeObjects[0].activeSelf);

        // Moving the luggage away first proves that the frame after the Empty state puts it back
        // on its marker.
        cargo.Luggage2.transform.position = new Vector3(9, 9, 9);
        cargo.Car.Play("Empty");
        Engine.Step(0.25f);
        Assert.Equal(4, cargo.Luggage2.transform.position.x);
        Assert.Equal(0, cargo.Luggage2.transform.position.y);
        Assert.True(cargo.inactiveObjects[0].activeSelf);
        Assert.False(cargo.activeObjects[0].activeSelf);
    }

    [Fact]
    public void LoadingRefusesReentryForTenSecondsUnlessReenabled()
    {
        CargoDelivery cargo = Loading();
        // One frame lets Start run before the first entry.
        Engine.Step(0.25f);
        Enter(cargo.gameObject);
        Exit(cargo.gameObject);
        Enter(cargo.gameObject);
        Assert.False(cargo.ParkingController.activeSelf);

        // Switching the bay off and on again lets the next entry show the bar at once, although
        // the last exit was moments ago.
        cargo.gameObject.SetActive(false);
        cargo.gameObject.SetActive(true);
        Enter(cargo.gameObject);
        Assert.True(cargo.ParkingController.activeSelf);

        Exit(cargo.gameObject);
        // After the second exit, 9.75 s stays short of ten seconds and the entry is refused; 0.5 s
        // more reaches 10.25 s and it is accepted.
        Run(9.75f);
        Enter(cargo.gameObject);
        Assert.False(cargo.ParkingController.activeSelf);
        Run(0.5f);
        Enter(cargo.gameObject);
        Assert.True(cargo.ParkingController.activeSelf);
    }

    [Fact]
    public void CargoDropsOnlyAfterTheTouchAndTheBootCloses()
    {
        CargoDeliveryAnim boot = Obj("boot").AddComponent<CargoDeliveryAnim>();
        boot.Cargo1 = Obj("cargo1").AddComponent<Rigidbody>();
        boot.Cargo2 = Obj("cargo2").AddComponent<Rigidbody>();
        boot.Diggi = boot.gameObject.AddComponent<Animator>();
        Engine.Step(0.25f);
        // A new Rigidbody starts with gravity on, so false after one frame shows the script turned
        // it off.
        Assert.False(boot.Cargo1.useGravity);

        Enter(boot.gameObject, "Cargo");
        Run(1);
        Assert.True(boot.Cargo1.useGravity);
        Assert.True(boot.Cargo2.useGravity);
        Assert.True(boot.Diggi.GetBool("Close"));
    }

    [Fact]
    public void UnloadingPaysAndPutsTheManBackOnce()
    {
        Money();
        CargoDestination unload = Obj("unloading").AddComponent<CargoDestination>();
        unload.ParkingController = Bar();
        unload.BlackOut = Obj("blackout", false);
        unload.inactiveObjects = new[] { Obj("road") };
        unload.activeObjects = new[] { Obj("unloadingScene", false) };
        unload.CargoMan = Obj("man");
        unload.CargoManposition = Obj("manMarker");
        unload.CargoManposition.transform.position = new Vector3(0, 5, 0);
        ManCollisionDetection arrival = Obj("arrival").AddComponent<ManCollisionDetection>();
        // The flag is static and outlives earlier tests, so it is cleared before the bay parks.
        CargoDestination.done = false;

        Park(unload.gameObject);
        Assert.True(unload.activeObjects[0].activeSelf);

        Enter(arrival.gameObject, "Passenger");
        // The payment is checked right after the arrival, before any frame runs.
        Assert.Equal(1200, MoneyHandler.coins);
        Engine.Step(0.25f);
        // One frame later the flag is back to false, the man stands on his marker at y 5, and the
        // road is shown again.
        Assert.False(CargoDestination.done);
        Assert.Equal(5, unload.CargoMan.transform.position.y);
        Assert.True(unload.inactiveObjects[0].activeSelf);
        Assert.False(unload.activeObjects[0].activeSelf);
    }
}
