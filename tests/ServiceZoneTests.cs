/*
 * Covers the three paid service zones, which share one flow. Staying five seconds in the trigger
 * fills the parking bar and brings a blackout. The service is then charged and the road is swapped
 * for the service scene. Its end restores the road and sets TaskImagesHandler.TaskFlag. Leaving
 * early resets the count.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ServiceZoneTests : Host
{
    // The fields CarWash, GasFilling and MaintenanceOfCar share, as the scene sets them.
    static dynamic Zone<T>() where T : MonoBehaviour, new()
    {
        // The zone is dynamic so one builder can set identically named fields on unrelated
        // component types. A field missing on T fails only at run time.
        dynamic zone = Obj("zone").AddComponent<T>();
        zone.ParkingController = Bar();
        zone.BlackOut = Obj("blackout", false);
        zone.inactiveObjects = new[] { Obj("road") };
        zone.activeObjects = new[] { Obj("service", false) };
        zone.bar = Obj("bar", false);
        zone.fillingBar = zone.bar.AddComponent<Animator>();
        return zone;
    }

    /// <summary>
    /// Coins start at 0, so the balance after charging equals the popup value: -120 for a wash, -70
    /// for fuel.
    /// </summary>
    [Theory]
    [InlineData("wash", "-120")]
    [InlineData("fuel", "-70")]
    public void ParkingChargesThenFinishedBarRestores(string service, string popup)
    {
        Text coins = Money();
        dynamic zone = service == "wash" ? Zone<CarWash>() : Zone<GasFilling>();
        Engine.Step(0.25f);
        Enter(zone.gameObject);
        Run(5);
        Assert.True(zone.BlackOut.activeSelf);

        // Three frames after the blackout appears it is gone, the charge is applied and the
        // service scene and bar are shown.
        Run(0.75f);
        Assert.False(zone.BlackOut.activeSelf);
        Assert.Equal(popup, coins.text);
        Assert.Equal(int.Parse(popup), MoneyHandler.coins);
        Assert.True(zone.bar.activeSelf);
        Assert.False(zone.inactiveObjects[0].activeSelf);
        Assert.True(zone.activeObjects[0].activeSelf);

        // TaskFlag is cleared first so its being true afterwards shows the zone set it when the
        // bar finished.
        TaskImagesHandler.TaskFlag = false;
        zone.fillingBar.Play("Finished");
        Engine.Step(0.25f);
        Assert.False(zone.bar.activeSelf);
        Assert.True(TaskImagesHandler.TaskFlag);
        Assert.True(zone.inactiveObjects[0].activeSelf);
        Assert.False(zone.activeObjects[0].activeSelf);
    }

    [Fact]
    public void RepairRunsTheLifterForEightSeconds()
    {
        Text coins = Money();
        dynamic zone = Zone<MaintenanceOfCar>();
        Animator lifter = Obj("lifter").AddComponent<Animator>();
        lifter.enabled = false;
        zone.CarLifter = lifter;
        // Repair charges 300 and runs the lifter. After eight seconds it ends by itself, without
        // "Finished" being played.
        Park(zone.gameObject);
        Assert.Equal("-300", coins.text);
        Assert.True(lifter.enabled);
        Assert.True(zone.activeObjects[0].activeSelf);

        TaskImagesHandler.TaskFlag = false;
        Run(8);
        Assert.True(TaskImagesHandler.TaskFlag);
        Assert.False(lifter.enabled);
        Assert.False(zone.bar.activeSelf);
        Assert.True(zone.inactiveObjects[0].activeSelf);
        Assert.False(zone.activeObjects[0].activeSelf);
    }

    [Fact]
    public void LeavingBeforeFiveSecondsResetsTheBar()
    {
        dynamic zone = Zone<CarWash>();
        GameObject parking = zone.ParkingController;
        Engine.Step(0.25f);
        Enter(zone.gameObject);
        // After four seconds inside, the bar is 0.8 full, which is 0.2 a second and five seconds
        // to fill. Leaving hides it. On re-entry the count starts over, so four more seconds bring
        // no blackout, and the service appears 1.75 s after that.
        Run(4);
        Assert.Equal(0.8f, parking.GetComponent<Image>().fillAmount, 3);

        Exit(zone.gameObject);
        Assert.False(parking.activeSelf);
        Enter(zone.gameObject);
        Run(4);
        Assert.False(zone.BlackOut.activeSelf);
        Run(1.75f);
        Assert.True(zone.activeObjects[0].activeSelf);
    }
}
