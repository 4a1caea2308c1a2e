/*
 * Covers the smaller components: the coin store and its popup, mirror camera culling, wheel spin
 * and marker copying, ad button placements, and the two settings assets. Coins live in static
 * fields of MoneyHandler; the tests set these directly and read them back alongside the
 * PlayerPrefs key "Coins". Ad calls are checked against the console text that Host captures into
 * Log.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MiscTests : Host
{
    [Fact]
    public void CoinsLoadShowPopupsAndSaveWhenFinished()
    {
        // The 999 placed in the static count beforehand is replaced by 0 on the first frame, and a
        // "Coins" key exists afterwards.
        MoneyHandler.coins = 999;
        Text popup = Money();
        Engine.Step(0.25f);
        Assert.Equal(0, MoneyHandler.coins);
        Assert.True(PlayerPrefs.HasKey("Coins"));

        // Setting coinsAdd and the reset flag shows the popup with "+50", but saving waits.
        // "Coins" stays 0 until the popup's animator reaches "Finished", which hides the popup and
        // stores 50.
        MoneyHandler.coinsAdd = 50;
        MoneyHandler.coins += 50;
        MoneyHandler.coinsReset = true;
        Engine.Step(0.25f);
        Assert.Equal("+50", popup.text);
        Assert.True(popup.gameObject.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Coins"));

        popup.GetComponent<Animator>().Play("Finished");
        Engine.Step(0.25f);
        Assert.False(popup.gameObject.activeSelf);
        Assert.Equal(50, PlayerPrefs.GetInt("Coins"));

        // A subtraction goes through coinsSub and coinsMinus and shows a "-20" popup.
        MoneyHandler.coinsSub = 20;
        MoneyHandler.coinsMinus = true;
        Engine.Step(0.25f);
        Assert.Equal("-20", popup.text);
    }

    [Fact]
    public void MirrorCameraInvertsCullingWhileRendering()
    {
        Obj("mirror").AddComponent<MirrorReflection>();
        GameObject eye = Obj("mirrorCamera");
        Camera camera = eye.AddComponent<Camera>();
        eye.AddComponent<ReflectionCameraControl>();
        Engine.Step(0.25f);

        // Culling is inverted only between OnPreRender and OnPostRender. OnDestroy in the middle
        // of a render also turns it back off. The camera renders into MirrorReflection's static
        // reflection texture.
        eye.SendMessage("OnPreRender");
        Assert.True(GL.invertCulling);
        eye.SendMessage("OnPostRender");
        Assert.False(GL.invertCulling);
        Assert.NotNull(camera.targetTexture);
        Assert.Same(MirrorReflection.m_ReflectionTexture, camera.targetTexture);
        eye.SendMessage("OnPreRender");
        eye.SendMessage("OnDestroy");
        Assert.False(GL.invertCulling);
    }

    [Fact]
    public void WheelsTurnEachFrameAndCarCopiesItsMarker()
    {
        RotationScript wheels = Obj("car").AddComponent<RotationScript>();
        wheels.Wheels = new[] { Obj("wheel") };
        CarPostion car = Obj("body").AddComponent<CarPostion>();
        car.obj = Obj("marker");
        car.obj.transform.position = new Vector3(1, 2, 3);
        car.obj.transform.rotation = Quaternion.Euler(0, 90, 0);
        // The marker moves to (7,7,7) after the first frame, yet the car keeps y = 2, so the car
        // takes the marker's pose on the first frame only. The 90 degree yaw leaves it facing +x.
        Engine.Step(0.25f);
        car.obj.transform.position = new Vector3(7, 7, 7);
        Engine.Step(0.25f);

        Quaternion turned = wheels.Wheels[0].transform.rotation;
        // Two frames turn the wheel 400 degrees about x. Only x and w are compared, to four
        // places.
        Quaternion expected = Quaternion.Euler(400, 0, 0);
        Assert.Equal(expected.x, turned.x, 4);
        Assert.Equal(expected.w, turned.w, 4);
        Assert.Equal(2, car.transform.position.y);
        Assert.Equal(1, (car.transform.rotation * Vector3.forward).x, 4);
    }

    [Fact]
    public void AdButtonsAskForTheirOwnPlacements()
    {
        AdCallingTest panel = Obj("ads").AddComponent<AdCallingTest>();
        string[] buttons =
        {
            "ShowAppLovin", "ShowVungleAd", "ShowAdColony", "ShowStartButtonPressAdd", "ShowGamePlayStartAdd",
            "ShowGamePausedAdd", "ShowGameCompleteScreenAdd", "ShowGameFaillScreenAdd",
            "ShowBackToMainMenuScreenAdd", "ShowSelectionScreenEntredAd", "ShowGameStartedAdd", "ShowBanner", "HideBanner"
        };
        string[] placements =
        {
            "AppLovinInterstetial", "VungleAd", "AdColonyInterstetial", "StartButtonPress", "GamePlayStart",
            "GamePaused", "GameCompleteScreen", "GameFaillScreen", "BackToMainMenuScreen", "SelectionScreenEntred",
            "GameStarted", "BannerView", "HideBannerView"
        };
        // Buttons and placements pair up by index. Log is cleared before each press, so the
        // trimmed text must be exactly one request line.
        for (int i = 0; i < buttons.Length; i++)
        {
            Log.GetStringBuilder().Clear();
            panel.gameObject.SendMessage(buttons[i]);
            Assert.Equal("Ad requested: " + placements[i], Log.ToString().Trim());
        }
    }

    [Fact]
    public void SettingsGiveFieldDefaultsAndSettersWriteTheSharedInstance()
    {
        Assert.Equal("UNITY_PROJECT_ID_ANDROID", MASHSettings.getUNITY_PROJECT_ID_ANDROID());
        Assert.Equal("UNITY_PROJECT_ID_IOS", MASHSettings.getUNITY_PROJECT_ID_IOS());
        Assert.Equal(60, MASHSettings.getAD_SHOW_DELAY());
        // The getters return the field defaults with no instance created. A setter called on a new
        // instance changes what the static getter returns afterwards.
        ScriptableObject.CreateInstance<MASHSettings>().SetNAME("Taxi");
        Assert.Equal("Taxi", MASHSettings.getNAME());
    }

    [Fact]
    public void GameplaySettingsComeFromTheAsset()
    {
        MASHGameplaySettings asset = ScriptableObject.CreateInstance<MASHGameplaySettings>();
        asset.TotalLevels = 9;
        // The asset is stored under "GameplaySettings" in Resources for the static getters to
        // read. A setter called on another instance writes through to this stored asset.
        Resources.Store("GameplaySettings", asset);
        Assert.Equal(9, MASHGameplaySettings.getTotalNoOfLevels());
        Assert.Equal("MainMenu", MASHGameplaySettings.getMAIN_MENU_NAME());
        ScriptableObject.CreateInstance<MASHGameplaySettings>().SetMAIN_MENU_NAME("Menu");
        Assert.Equal("Menu", asset.MAIN_MENU_NAME);
    }
}
