/*
 * Manages two task panels, each with its own animator and its own help and exit buttons. Update
 * shows both exit buttons while neither animator has Exit set, and both help buttons as soon as
 * either one has it. Six seconds after Start, the four task objects are hidden and the pick text
 * is set for the stored level.
 */
using UnityEngine;
using UnityEngine.UI;

public class TaskHandler1 : MonoBehaviour
{
    public Animator BG;
    public Animator TaskAnimBG;
    public GameObject TaskHandlerAnim, TaskHandlerAnimImages, CloseBtn, exitBtn, Helpbtn, TaskAnimExitBtn, TaskAnimHelpbtn, HelpController, Objective;
    public Text HelpText;
    public Text FreeModeHelpText;
    public Text PickText, ObjectiveText;
    int LevelNo;
// Start is called before the first frame update
    void Start()
    {
        LevelNo = PlayerPrefs.GetInt("SelectedLevel");
        // Fires once. LevelNo is read here in Start, so a level changed later is not seen.
        Invoke("helpTexts", 6);
    }

    // Update is called once per frame
    void Update()
    {
        // Exit on either animator hides both exit buttons, so closing one panel switches the
        // buttons for both.
        if (BG.GetBool("Exit") == true || TaskAnimBG.GetBool("Exit") == true)
        {
            TaskAnimExitBtn.SetActive(false);
            exitBtn.SetActive(false);
            Helpbtn.SetActive(true);
            TaskAnimHelpbtn.SetActive(true);
        }
        else
        {
            TaskAnimExitBtn.SetActive(true);
            exitBtn.SetActive(true);
            Helpbtn.SetActive(false);
            TaskAnimHelpbtn.SetActive(false);
        }
    }
    void helpTexts()
    {
        HelpTexts(LevelNo);
    }

    /// <summary>
    /// The panel objects are hidden first and the text is set afterwards. A level outside 0 to 6
    /// keeps the current text.
    /// </summary>
    void HelpTexts(int levelNo)
    {
        HelpController.SetActive(false);
        Objective.SetActive(false);
        TaskHandlerAnim.SetActive(false);
        TaskHandlerAnimImages.SetActive(false);

        if (levelNo == 0)
        {
            PickText.text = "Load cars to trailer";            
        }
        if (levelNo == 1)
        {
            PickText.text = "Load another car to trailer";            
        }
        if (levelNo == 2)
        {
            PickText.text = "Drive trailer to transport cars";            
        }
        if (levelNo == 3)
        {
            PickText.text = "Unload 1st car";
        }
        if (levelNo == 4)
        {
            PickText.text = "Unload another car";            
        }
        if (levelNo == 5)
        {
            PickText.text = "Pick Bob from Taxi Stand";            
        }
        if (levelNo == 6)
        {
            PickText.text = "Pick Nina from Taxi Stand";
        }
    }

    /// <summary>
    /// Only the main panel's animator changes here. On the next frame Update also switches the task
    /// panel's buttons to match.
    /// </summary>
    public void CloseButton()
    {
        BG.SetBool("Exit", true);
        BG.SetBool("Help", false);
        exitBtn.SetActive(false);
        Helpbtn.SetActive(true);
    }
    public void HelpBtn()
    {
        BG.SetBool("Help", true);
        BG.SetBool("Exit", false);
        Helpbtn.SetActive(false);
        exitBtn.SetActive(true);
    } 
    public void TaskAnimCloseButton()
    {
        // Clearing Help here as well means TaskAnimHelpBtn must run to bring the panel back.
        TaskAnimBG.SetBool("Exit", true);
        TaskAnimBG.SetBool("Help", false);
        TaskAnimExitBtn.SetActive(false);
        TaskAnimHelpbtn.SetActive(true);
    }
    public void TaskAnimHelpBtn()
    {
        TaskAnimBG.SetBool("Help", true);
        TaskAnimBG.SetBool("Exit", false);
        TaskAnimHelpbtn.SetActive(false);
        TaskAnimExitBtn.SetActive(true);
    }
}
