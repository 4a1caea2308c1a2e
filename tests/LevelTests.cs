/*
 * Drives the level-flow components through the Host's quarter-second frames and checks what they
 * switch on and what they store. The areas covered are jet landing with level unlocking, the race
 * finish deciding the result, police chasing and catching the jeep, and the level-three intro.
 * Each test wires the component's public fields to fresh objects, with the screens it should
 * reveal starting inactive. PlayerPrefs keys such as "SelectedLevel" and "lockFrom" are written
 * before the component is added, so they are already stored whenever it reads them.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

public class LevelTests : Host
{
    /// <summary>
    /// Builds a JetLanding on a runway for the given level and unlock point. Its blackout and
    /// level-complete screen start inactive so the asserts can see the landing turn them on.
    /// </summary>
    JetLanding Landing(int level, int lockFrom)
    {
        PlayerPrefs.SetInt("SelectedLevel", level);
        PlayerPrefs.SetInt("lockFrom", lockFrom);
        JetLanding landing = Obj("runway").AddComponent<JetLanding>();
        landing.BlackOut = Obj("blackout", false);
        landing.LevelCompleteScreen = Obj("complete", false);
        return landing;
    }

    [Fact]
    public void LandingCompletesTheLevelAndUnlocksTheNext()
    {
        JetLanding landing = Landing(4, 4);
        // One frame passes before the player enters so the zone has already started, the same
        // order Park uses.
        Engine.Step(0.25f);
        Enter(landing.gameObject);
        // Twenty frames, or five seconds in the zone, are enough for the blackout to be on, but
        // the complete screen is still expected to be off.
        Run(5);
        Assert.True(landing.BlackOut.activeSelf);
        Assert.False(landing.LevelCompleteScreen.activeSelf);

        // At nine seconds after entry the level is complete. Here level 4 equals lockFrom 4, so
        // lockFrom becomes 5, 100 coins are stored and a GameCompleteScreen ad is logged.
        Run(4);
        Assert.True(landing.LevelCompleteScreen.activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("lockFrom"));
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
        Assert.Contains("Ad requested: GameCompleteScreen", Log.ToString());
    }

    /// <summary>
    /// The stored value is lockFrom plus one, and only when the level is at or past lockFrom and
    /// lockFrom is below 9. For (3,4) the level is below lockFrom, so 4 stays. For (9,9) the cap
    /// keeps 9. For (8,2) the result is 3, not 9, so the unlock follows lockFrom and not the level
    /// played.
    /// </summary>
    [Theory]
    [InlineData(3, 4, 4)]
    [InlineData(9, 9, 9)]
    [InlineData(8, 2, 3)]
    public void LandingUnlocksOnlyAtOrPastLockFromAndNeverPastNine(int level, int lockFrom, int stored)
    {
        JetLanding landing = Landing(level, lockFrom);
        Engine.Step(0.25f);
        Enter(landing.gameObject);
        // Nine seconds covers the five seconds of parking plus the four seconds up to completion,
        // as in the test above.
        Run(9);
        Assert.Equal(stored, PlayerPrefs.GetInt("lockFrom"));
    }

    GamePlayController Controller()
    {
        GamePlayController controller = Obj("GamePlayController").AddComponent<GamePlayController>();
        controller.LevelFailedScreen = Obj("failed", false);
        controller.LevelCompleteScreen = Obj("complete", false);
        return controller;
    }

    /// <summary>
    /// Whichever tag reaches the finish first decides the result: the racer first means failure,
    /// the player's car first means success. The second arrival must not flip the screen that was
    /// shown.
    /// </summary>
    [Fact]
    public void FirstArrivalAtTheFinishDecidesTheRace()
    {
        GamePlayController controller = Controller();
        GameObject lost = Obj("finish");
        lost.AddComponent<LevControllerT>();
        Enter(lost, "RacerCollider");
        Enter(lost, "Car Collider");
        Assert.True(controller.LevelFailedScreen.activeSelf);
        Assert.False(controller.LevelCompleteScreen.activeSelf);
        Assert.Contains("Ad requested: GameFaillScreen", Log.ToString());

        // The failed screen is switched off again so that the later assert that it stays off
        // really checks the second race.
        controller.LevelFailedScreen.SetActive(false);
        GameObject won = Obj("finish");
        won.AddComponent<LevControllerT>();
        Enter(won, "Car Collider");
        Enter(won, "RacerCollider");
        Assert.True(controller.LevelCompleteScreen.activeSelf);
        Assert.False(controller.LevelFailedScreen.activeSelf);
    }

    /// <summary>
    /// The jeep is a root with a child "body". The tests move only the body, and the follow test
    /// expects the AI target to be this child rather than the root.
    /// </summary>
    static GameObject Jeep(out Transform body)
    {
        GameObject jeep = Obj("jeep");
        body = Obj("body").transform;
        body.SetParent(jeep.transform);
        return jeep;
    }

    /// <summary>
    /// With speed 4 and the jeep body at x = 10, the police stay at x = 0 for three frames, then
    /// cover 4 units in the next four frames, facing +x. A second later they are only at x = 6, a
    /// 4-unit gap, and still not stopped. Once the body moves to x = 9 and the gap shrinks to 3,
    /// one frame stops the agent.
    /// </summary>
    [Fact]
    public void PoliceChaseTheJeepAndCatchIt()
    {
        GamePlayController controller = Controller();
        GameObject jeep = Jeep(out Transform body);
        body.position = new Vector3(10, 0, 0);
        PoliceCarNavMesh police = Obj("police").AddComponent<PoliceCarNavMesh>();
        police.jeep = jeep;
        police.speed = 4;
        police.Agent = police.gameObject.AddComponent<NavMeshAgent>();

        Run(0.75f);
        Assert.Equal(0, police.transform.position.x);
        Run(1);
        Assert.Equal(4, police.transform.position.x, 3);
        Assert.Equal(1, (police.transform.rotation * Vector3.forward).x, 3);
        Assert.False(police.Agent.isStopped);
        Run(1);
        Assert.Equal(6, police.transform.position.x, 3);
        Assert.False(police.Agent.isStopped);
        body.position = new Vector3(9, 0, 0);
        Engine.Step(0.25f);
        Assert.True(police.Agent.isStopped);

        // Contact with a "Car Collider" ends the chase with the failed screen.
        Enter(police.gameObject, "Car Collider");
        Assert.True(controller.LevelFailedScreen.activeSelf);
    }

    [Fact]
    public void PoliceFollowTheJeepResetAndCatchOnCollision()
    {
        GamePlayController controller = Controller();
        GameObject jeep = Jeep(out Transform body);
        GameObject resetPoint = Obj("reset");
        resetPoint.tag = "PoliceResetPoint";
        resetPoint.transform.position = new Vector3(0, 0, -20);
        PoliceFollowScript follow = Obj("police").AddComponent<PoliceFollowScript>();
        follow.jeep = jeep;
        follow.PoliceCar = follow.transform;
        follow.CarAiScript = follow.gameObject.AddComponent<CarAIControl>();
        follow.gameObject.AddComponent<PoliceSuccess>();

        // After one frame the car AI's target is the jeep's child body. ResetPos then moves the
        // police to the tagged reset point at z = -20.
        Engine.Step(0.25f);
        Assert.Same(body, follow.CarAiScript.Target);
        follow.gameObject.SendMessage("ResetPos");
        Assert.Equal(-20, follow.transform.position.z);

        // A collision with the untagged jeep changes nothing. Only after the jeep is tagged "Car
        // Collider" does the same collision fail the level.
        follow.gameObject.SendMessage("OnCollisionEnter", new Collision(jeep));
        Assert.False(controller.LevelFailedScreen.activeSelf);
        jeep.tag = "Car Collider";
        follow.gameObject.SendMessage("OnCollisionEnter", new Collision(jeep));
        Assert.True(controller.LevelFailedScreen.activeSelf);
    }

    /// <summary>
    /// The intro object stays inactive while every field is wired and is activated only at the end,
    /// so its start-up sees a complete set of fields. The truck with the MoveScript is a child of
    /// FightingObjects.
    /// </summary>
    InitialObjectOfLev3 Intro(int level, out GameObject gameplay, out MoveScript mover)
    {
        PlayerPrefs.SetInt("SelectedLevel", level);
        GameObject intro = Obj("intro", false);
        InitialObjectOfLev3 lev3 = intro.AddComponent<InitialObjectOfLev3>();
        lev3.InitialCam = Obj("introCam", false);
        lev3.FightingObjects = Obj("fighting", false);
        gameplay = Obj("gameplay");
        lev3.ObjectsToHideFirst = new[] { gameplay };
        GameObject truck = Obj("truck");
        truck.transform.SetParent(lev3.FightingObjects.transform);
        mover = lev3.MoveScript = truck.AddComponent<MoveScript>();
        intro.SetActive(true);
        return lev3;
    }

    [Fact]
    public void LevelThreeIntroPlaysThenRestoresGameplay()
    {
        InitialObjectOfLev3 intro = Intro(3, out GameObject gameplay, out MoveScript mover);
        Assert.False(gameplay.activeSelf);
        Assert.True(intro.InitialCam.activeSelf);
        Assert.True(intro.FightingObjects.activeSelf);

        // The truck holds at z = 0 through the first six seconds and then moves 6 units over the
        // next two. At ten seconds gameplay is visible again and the camera, fighting objects and
        // intro are all off.
        Run(6);
        Assert.Equal(0, mover.transform.position.z);
        Run(2);
        Assert.Equal(6, mover.transform.position.z, 3);
        Run(2);
        Assert.True(gameplay.activeSelf);
        Assert.False(intro.InitialCam.activeSelf);
        Assert.False(intro.FightingObjects.activeSelf);
        Assert.False(intro.gameObject.activeSelf);
    }

    /// <summary>
    /// For any level other than 3 the intro turns itself off with gameplay left visible. The
    /// fighting objects are never shown and the truck never moves.
    /// </summary>
    [Fact]
    public void IntroTurnsItselfOffForOtherLevels()
    {
        InitialObjectOfLev3 intro = Intro(2, out GameObject gameplay, out MoveScript mover);
        Run(10);
        Assert.False(intro.gameObject.activeSelf);
        Assert.True(gameplay.activeSelf);
        Assert.False(intro.FightingObjects.activeSelf);
        Assert.Equal(0, mover.transform.position.z);
    }
}
