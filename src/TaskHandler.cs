/*
 * Drives the level's task panel. On Start it shows the background, reveals the task text one
 * second later and dismisses the panel four seconds after that by setting Exit. A separate
 * one-second Invoke fills in the help text for the selected level. Update keeps the help and exit
 * buttons matched to Exit on every frame, and the two button handlers flip the Exit and Help
 * parameters. A stored FreeMode of 1 switches the scene to free driving with its own text.
 */
using UnityEngine;
using UnityEngine.UI;

public class TaskHandler : MonoBehaviour
{
    public Animator BG;
    public GameObject Map, BGObj, exitBtn, Helpbtn, HelpAnimController, helpController, carControls, rccCarChange;
    public Text HelpText;
    public Text FreeModeHelpText;
    public Text PickText, ObjectiveText;
    int LevelNo;

    // Start is called before the first frame update
    void Start()
    {
        // Read once. A missing key gives 0, so the first level's text is used.
        LevelNo = PlayerPrefs.GetInt("SelectedLevel");
        PassengerHandler();
        Invoke("helpTexts", 1);

        // GoToFreeMode runs here straight away, before helpTexts fires a second later, which is
        // why helpTexts must not overwrite the free-mode text.
        if (PlayerPrefs.GetInt("FreeMode") == 1)
            GoToFreeMode();
    }

    // Update is called once per frame
    void Update()
    {
        // While the panel is dismissed only the help button is shown, otherwise only the exit
        // button.
        if (BG.GetBool("Exit") == true)
        {
            exitBtn.SetActive(false);
            Helpbtn.SetActive(true);
        }
        else
        {
            exitBtn.SetActive(true);
            Helpbtn.SetActive(false);
        }
    }

    void GoToFreeMode()
    {
        // SendMessage calls SelectingVehicle with index 0 on the components of that object, and it
        // logs an error if none of them has that method.
        rccCarChange.SendMessage("SelectingVehicle", 0);
        carControls.SetActive(true);
        Map.SetActive(false);
        PickText.text = "Enjoy Driving In The City.";
        Debug.Log("free Mode");
    }
    void helpTexts()
    {
        // Free mode keeps its own text: no level help is set over it.
        HelpTexts(PlayerPrefs.GetInt("FreeMode") == 1 ? -1 : LevelNo);
    }

    void HelpTexts(int levelNo)
    {
        HelpAnimController.SetActive(true);
        helpController.SetActive(true);

        // Each level number matches at most one of these checks. Any other value, including -1
        // from free mode, leaves the text unchanged while the help objects are still shown.
        if (levelNo == 0)
        {
            PickText.text = "Carefully Load Car To The Trailer.";           
        }
        if (levelNo == 1)
        {
            PickText.text = "Drive Trailer Truck And Take It To The Parking Area.";            
        }
        if (levelNo == 2)
        {
            PickText.text = "Unload Car And Go To The Specific Point Inside Cargo Area.";            
        }
        if (levelNo == 3)
        {
            PickText.text = "Unload Car And Go To The Specific Point Inside Cargo Area.";            
        }
        if (levelNo == 4)
        {
            PickText.text = "Drive Car To The Destination Point. Be Careful !!!";            
        }
        if (levelNo == 5)
        {
            PickText.text = "Drive Car To The Destination Point. Be Careful !!!";
        }
        if (levelNo == 6)
        {
            PickText.text = "Its Time To Go To The Other City. Lets Move !!!";            
        }
        if (levelNo == 7)
        {
            PickText.text = "Unload Car And Go To The Garage.";            
        }
        if (levelNo == 8)
        {
            PickText.text = "Unload Car And Go To The Garage.";
        }
    }

    /// <summary>
    /// The buttons are set directly so they switch in this frame. Update then keeps them in place
    /// from Exit.
    /// </summary>
    public void CloseButton()
    {
        BG.SetBool("Exit", true);
        BG.SetBool("Help", false);
        exitBtn.SetActive(false);
        Helpbtn.SetActive(true);
    }
    /// <summary>
    /// Clearing Exit makes Update keep the exit button showing until Exit is set again.
    /// </summary>
    public void HelpBtn()
    {
        BG.SetBool("Help", true);
        BG.SetBool("Exit", false);
        Helpbtn.SetActive(false);
        exitBtn.SetActive(true);
    }

    void PassengerHandler()
    {        
        BGObj.SetActive(true);
        Invoke("PassengerImagePopUp", 1f);
    }

    void PassengerImagePopUp()
    {
        PickText.gameObject.SetActive(true);
        Invoke("Disppear", 4f);
    }
    void Disppear()
    {
        // Only sets Exit, so Help keeps whatever value it had.
        BG.SetBool("Exit", true);
    }
}
