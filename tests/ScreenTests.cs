/*
 * Covers the loading screen, environment selection and the intro popups with their task images.
 * The loader fades its screen in, reports progress as text and an optional fill bar, and switches
 * the active scene only after a delay. Selection and popup components act on their own from the
 * first frames, so the tests only step time and check objects, animator flags and SceneManager's
 * active scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : Host
{
    /// <summary>
    /// The loading screen starts inactive, transparent and not blocking raycasts, so turning it on
    /// can be seen. The fill bar is optional.
    /// </summary>
    static ASyncSceneLoader Loader(bool withBar)
    {
        ASyncSceneLoader loader = Obj("loader").AddComponent<ASyncSceneLoader>();
        loader.CircleLoadingEffect = loader.gameObject.AddComponent<Animation>();
        loader.BlackGui = Obj("black").AddComponent<HDK_UIFade>();
        GameObject screen = Obj("loadingScreen", false);
        screen.AddComponent<CanvasGroup>().alpha = 0;
        screen.GetComponent<CanvasGroup>().blocksRaycasts = false;
        loader.LoadingScreen = screen.AddComponent<HDK_UIFade>();
        loader.LoadingPercentage = Obj("percent").AddComponent<Text>();
        loader.LoadingScaleImage = withBar ? Bar() : null;
        return loader;
    }

    [Fact]
    public void LoadingScreenLoadsTheStoredScene()
    {
        // The scene name comes from the PlayerPrefs key "MASHSceneToLoadName".
        ASyncSceneLoader loader = Loader(true);
        PlayerPrefs.SetString("MASHSceneToLoadName", "GamePlay");
        Obj("start").AddComponent<LoadCustomSceneOnStart>().Loader = loader;
        Engine.Step(0.25f);
        CanvasGroup screen = loader.LoadingScreen.GetComponent<CanvasGroup>();
        Assert.True(screen.gameObject.activeSelf);
        Assert.True(screen.blocksRaycasts);
        Assert.Equal("0", loader.LoadingPercentage.text);

        // At 1.5 s the screen is nearly opaque, the text reads "30" and the bar is 0.4 full, yet
        // the scene is not loaded. One second later "GamePlay" is active and the text reads "100".
        Run(1.25f);
        Assert.True(screen.alpha > 0.9f);
        Assert.Equal("30", loader.LoadingPercentage.text);
        Assert.Equal(0.4f, loader.LoadingScaleImage.GetComponent<Image>().fillAmount, 3);
        Assert.NotEqual("GamePlay", SceneManager.GetActiveScene().name);
        Run(1);
        Assert.Equal("GamePlay", SceneManager.GetActiveScene().name);
        Assert.Equal("100", loader.LoadingPercentage.text);
    }

    [Fact]
    public void LoadingScreenWithoutBarLoadsTheNamedScene()
    {
        // No bar and no stored scene name: after three seconds "MainMenu" is the active scene.
        ASyncSceneLoader loader = Loader(false);
        Obj("start").AddComponent<LoadCustomSceneOnStartWithSceneName>().Loader = loader;
        Run(3);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }

    JeepEnvSelection Selection(int freeMode)
    {
        PlayerPrefs.SetInt("FreeMode", freeMode);
        JeepEnvSelection selection = Obj("selection").AddComponent<JeepEnvSelection>();
        selection.SelectionScene = Obj("selectionScene");
        selection.LoadingSpine = Obj("spinner", false);
        return selection;
    }

    [Fact]
    public void EnvironmentChoiceLoadsGamePlay()
    {
        // Outside free mode the first frame hides the selection scene, sets the green flag, shows
        // the spinner and loads "GamePlay". The snow button clears the flag and CloseDialogue
        // hides the selection object.
        JeepEnvSelection selection = Selection(0);
        EnviormentSetting.isGreenEnviorment = false;
        Engine.Step(0.25f);
        Assert.False(selection.SelectionScene.activeSelf);
        Assert.True(EnviormentSetting.isGreenEnviorment);
        Assert.True(selection.LoadingSpine.activeSelf);
        Assert.Equal("GamePlay", SceneManager.GetActiveScene().name);

        selection.SnowEnvSelectButtonOnClick();
        Assert.False(EnviormentSetting.isGreenEnviorment);
        selection.CloseDialogue();
        Assert.False(selection.gameObject.activeSelf);
    }

    [Fact]
    public void FreeModeKeepsTheEnvironmentFlag()
    {
        // In free mode the environment flag is left as it was, while loading goes ahead.
        JeepEnvSelection selection = Selection(1);
        EnviormentSetting.isGreenEnviorment = false;
        Engine.Step(0.25f);
        Assert.False(EnviormentSetting.isGreenEnviorment);
        Assert.True(selection.LoadingSpine.activeSelf);
        Assert.Equal("GamePlay", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void IntroPopupsShowTheirTextThenExit()
    {
        PhoneHandler phone = Obj("phone").AddComponent<PhoneHandler>();
        phone.BlackOut = Obj("blackout", false);
        phone.blackOut = phone.BlackOut.AddComponent<Animator>();
        phone.PickText = Obj("pick", false);
        TasksObjAnimHandler task = Obj("task").AddComponent<TasksObjAnimHandler>();
        task.BlackOut = Obj("taskBlackout", false);
        task.blackOut = task.BlackOut.AddComponent<Animator>();
        task.imageTask = Obj("image", false);
        task.TaskText = Obj("text", false);

        // Both blackouts are on by 0.75 s and the phone text by 1.25 s. At 5.25 s the phone has
        // exited and the task image and text are shown. The task exits only by 10.25 s.
        Run(0.75f);
        Assert.True(phone.BlackOut.activeSelf);
        Assert.True(task.BlackOut.activeSelf);
        Assert.False(phone.PickText.activeSelf);
        Run(0.5f);
        Assert.True(phone.PickText.activeSelf);
        Run(4);
        Assert.True(phone.blackOut.GetBool("Exit"));
        Assert.True(task.imageTask.activeSelf);
        Assert.True(task.TaskText.activeSelf);
        Assert.False(task.blackOut.GetBool("Exit"));
        Run(5);
        Assert.True(task.blackOut.GetBool("Exit"));
    }

    [Fact]
    public void TaskImagesKeepOnlyTheCurrentOne()
    {
        TaskImagesHandler images = Obj("tasks").AddComponent<TaskImagesHandler>();
        images.Images = Objs(3, true);
        // Tcount 1 with TaskFlag set leaves image 1 as the only one active after one frame and
        // clears the flag.
        TaskImagesHandler.Tcount = 1;
        TaskImagesHandler.TaskFlag = true;
        Engine.Step(0.25f);
        Assert.False(TaskImagesHandler.TaskFlag);
        Assert.True(images.Images[1].activeSelf);
        Assert.False(images.Images[0].activeSelf);
        Assert.False(images.Images[2].activeSelf);
    }
}
