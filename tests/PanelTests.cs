/*
 * Covers the help and task panels and the rotating tips. Both panels read "SelectedLevel" and
 * "FreeMode" from PlayerPrefs, choose an objective line for the level, and swap their help and
 * exit buttons when the button methods are called. The tips components cycle through their entries
 * with an HDK_UIFade, fading out and back in on a fixed delay, and with two entries they
 * alternate.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PanelTests : Host
{
    /// <summary>
    /// Builds a help panel with every panel object off except the map and exit button, plus an
    /// RCCCarChange holding three active vehicles.
    /// </summary>
    TaskHandler Help(int level, int freeMode)
    {
        PlayerPrefs.SetInt("SelectedLevel", level);
        PlayerPrefs.SetInt("FreeMode", freeMode);
        TaskHandler help = Obj("help").AddComponent<TaskHandler>();
        help.BG = help.gameObject.AddComponent<Animator>();
        help.Map = Obj("map");
        help.BGObj = Obj("bg", false);
        help.exitBtn = Obj("exit");
        help.Helpbtn = Obj("helpBtn", false);
        help.HelpAnimController = Obj("helpAnim", false);
        help.helpController = Obj("helpController", false);
        help.carControls = Obj("controls", false);
        RCCCarChange cars = Obj("cars").AddComponent<RCCCarChange>();
        cars.Vehicles = Objs(3, true);
        help.rccCarChange = cars.gameObject;
        help.PickText = Obj("pick", false).AddComponent<Text>();
        return help;
    }

    [Fact]
    public void HelpPanelShowsTheLevelTextAndSwitchesButtons()
    {
        // Level 6 outside free mode shows the background and map on the first frame. A second
        // later the animation and text appear with the level-6 line.
        TaskHandler help = Help(6, 0);
        Engine.Step(0.25f);
        Assert.True(help.BGObj.activeSelf);
        Assert.True(help.Map.activeSelf);
        Run(1);
        Assert.True(help.HelpAnimController.activeSelf);
        Assert.True(help.PickText.gameObject.activeSelf);
        Assert.Equal("Its Time To Go To The Other City. Lets Move !!!", help.PickText.text);

        // CloseButton shows the help button and hides exit; HelpBtn reverses this. A frame is
        // stepped after each call before checking.
        help.CloseButton();
        Engine.Step(0.25f);
        Assert.True(help.Helpbtn.activeSelf);
        Assert.False(help.exitBtn.activeSelf);
        help.HelpBtn();
        Engine.Step(0.25f);
        Assert.False(help.Helpbtn.activeSelf);
        Assert.True(help.exitBtn.activeSelf);
    }

    [Fact]
    public void FreeModeSelectsTheFirstVehicleAndKeepsItsText()
    {
        // In free mode, after five seconds only vehicle 0 stays active. The car controls and help
        // controller are on, the map is off, and the text is the free-mode line, even though level
        // 2 is set.
        TaskHandler help = Help(2, 1);
        GameObject[] vehicles = help.rccCarChange.GetComponent<RCCCarChange>().Vehicles;
        Run(5);
        Assert.True(vehicles[0].activeSelf);
        Assert.False(vehicles[1].activeSelf);
        Assert.True(help.carControls.activeSelf);
        Assert.False(help.Map.activeSelf);
        Assert.True(help.helpController.activeSelf);
        Assert.Equal("Enjoy Driving In The City.", help.PickText.text);
    }

    [Fact]
    public void TaskPanelShowsTheLevelTextAndSwitchesBothPanels()
    {
        PlayerPrefs.SetInt("SelectedLevel", 5);
        TaskHandler1 task = Obj("task").AddComponent<TaskHandler1>();
        task.BG = Obj("bg").AddComponent<Animator>();
        task.TaskAnimBG = Obj("taskBg").AddComponent<Animator>();
        task.TaskHandlerAnim = Obj("anim");
        task.TaskHandlerAnimImages = Obj("images");
        task.HelpController = Obj("helpController");
        task.Objective = Obj("objective");
        task.CloseBtn = Obj("close");
        task.exitBtn = Obj("exit", false);
        task.Helpbtn = Obj("helpBtn");
        task.TaskAnimExitBtn = Obj("taskExit", false);
        task.TaskAnimHelpbtn = Obj("taskHelp");
        task.PickText = Obj("pick").AddComponent<Text>();

        // At 5.75 s the objective and exit button are on and the task help button is off. Half a
        // second later the level-5 text is set and the objective and images are hidden.
        Run(5.75f);
        Assert.True(task.Objective.activeSelf);
        Assert.True(task.exitBtn.activeSelf);
        Assert.False(task.TaskAnimHelpbtn.activeSelf);
        Run(0.5f);
        Assert.Equal("Pick Bob from Taxi Stand", task.PickText.text);
        Assert.False(task.Objective.activeSelf);
        Assert.False(task.TaskHandlerAnimImages.activeSelf);

        // TaskAnimCloseButton brings back both help buttons. TaskAnimHelpBtn followed by
        // CloseButton in the same frame leaves the task help button showing. HelpBtn then shows
        // the task exit button and hides Helpbtn.
        task.TaskAnimCloseButton();
        Engine.Step(0.25f);
        Assert.True(task.Helpbtn.activeSelf);
        Assert.True(task.TaskAnimHelpbtn.activeSelf);
        Assert.False(task.exitBtn.activeSelf);
        task.TaskAnimHelpBtn();
        task.CloseButton();
        Engine.Step(0.25f);
        Assert.True(task.TaskAnimHelpbtn.activeSelf);
        task.HelpBtn();
        Engine.Step(0.25f);
        Assert.True(task.TaskAnimExitBtn.activeSelf);
        Assert.False(task.Helpbtn.activeSelf);
    }

    [Fact]
    public void TipsRotateWithFadesAndNeverRepeat()
    {
        RandomHelp tips = Obj("tips").AddComponent<RandomHelp>();
        tips.gameObject.AddComponent<Text>();
        tips.gameObject.AddComponent<CanvasGroup>();
        tips.gameObject.AddComponent<HDK_UIFade>();
        tips.texts = new[] { "a", "b" };
        tips.DelayPerText = 2;
        Text display = tips.GetComponent<Text>();
        CanvasGroup group = tips.GetComponent<CanvasGroup>();
        // With DelayPerText 2 each loop pass is two seconds. The fade-out is running at 2.25 s and
        // the text is unchanged at 3.0 s with alpha below 1. At 3.25 s the fade-in runs with a new
        // text, then a further second ends the pass.
        Engine.Step(0.25f);
        string shown = display.text;
        Run(2);
        for (int i = 0; i < 5; i++)
        {
            Assert.True(tips.Fade.TextOut);
            Assert.Equal(shown, display.text);
            Run(0.75f);
            Assert.True(group.alpha < 1);
            Run(0.25f);
            Assert.True(tips.Fade.TextIn);
            Assert.NotEqual(shown, display.text);
            shown = display.text;
            Run(1);
        }
    }

    [Fact]
    public void TipObjectsRotateAndNeverRepeat()
    {
        RandomGameObjectEnabler tips = Obj("tips").AddComponent<RandomGameObjectEnabler>();
        tips.gameObject.AddComponent<HDK_UIFade>();
        tips.Objects = Objs(2, true);
        tips.DelayPerGameObject = 2;
        // At most one object is active after the first frame. In each two-second pass the fade-out
        // runs, and 1.5 s later the fade-in runs with the previously shown object switched off.
        Engine.Step(0.25f);
        GameObject shown = tips.Objects[0].activeSelf ? tips.Objects[0] : tips.Objects[1];
        Assert.False(tips.Objects[0].activeSelf && tips.Objects[1].activeSelf);
        Run(2);
        for (int i = 0; i < 5; i++)
        {
            Assert.True(tips.Fade.TextOut);
            Run(1.5f);
            Assert.True(tips.Fade.TextIn);
            Assert.False(shown.activeSelf);
            shown = tips.Objects[0].activeSelf ? tips.Objects[0] : tips.Objects[1];
            Run(0.5f);
        }
    }
}
