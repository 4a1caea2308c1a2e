/*
 * Runs an opening sequence only when the saved SelectedLevel is 3. Awake hides ObjectsToHideFirst,
 * shows FightingObjects and InitialCam, and calls MoveScript.Move after 6 seconds. After 10
 * seconds OriginalObjectsEnable restores the hidden objects, hides the sequence objects and
 * deactivates this object.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class InitialObjectOfLev3 : MonoBehaviour

{

    public GameObject InitialCam;
    public GameObject[] ObjectsToHideFirst;
    public GameObject FightingObjects;

    public MoveScript MoveScript;
    void Awake()
    {

        // PlayerPrefs.GetInt returns 0 for a missing key, so with no saved level this object
        // switches itself off.
        int SelectedLevel = PlayerPrefs.GetInt("SelectedLevel");

        if (SelectedLevel != 3)
        {
            gameObject.SetActive(false);
        }
        else
        {


            if (SelectedLevel == 3)
            {
                // Both Invoke delays run on scaled time, so they only elapse while timeScale is
                // above 0.
                Invoke("Move", 6);
                gameObject.SetActive(true);

                foreach (GameObject gO in ObjectsToHideFirst)
                {
                    gO.SetActive(false);
                }

                FightingObjects.SetActive(true);
                InitialCam.SetActive(true);
                Invoke("OriginalObjectsEnable", 10);
            }
        }
    }


    void Move()
    {
        MoveScript.Move();
    }

    void OriginalObjectsEnable()
    {


        Time.timeScale = 1;
        foreach (GameObject gO in ObjectsToHideFirst)
        {
            gO.SetActive(true);
        }

        FightingObjects.SetActive(false);
        InitialCam.SetActive(false);

        gameObject.SetActive(false);
    }



}
