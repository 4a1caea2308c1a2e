/*
 * Runs a paid maintenance stop: five seconds in the trigger fill a gauge, a half-second blackout
 * follows, then Maintenance charges 300 coins, shows the bar, enables the CarLifter animator and
 * swaps the object sets. This stop ends on a fixed timer: MaintenanceOff runs eight seconds later,
 * raises the shared task flag, hides the bar, disables the lifter and swaps the sets back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using iTS.PickCollect;


public class MaintenanceOfCar : MonoBehaviour
{
    public GameObject ParkingController;
    public GameObject BlackOut;
    float value;
    bool TimeStarted;
    float TimeValue;
    float maxValue = 1f;
    public GameObject[] inactiveObjects;
    public GameObject[] activeObjects;
    public GameObject bar;
    public Animator fillingBar;
    public Animator CarLifter;
   
    // Use this for initialization
    void Start()
    {
        this.ParkingController.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        ParkingCheck();
        

        
    }




    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            this.ParkingController.SetActive(true);
            StartTimer();

        }
    }

    void ParkingCheck()
    {



        if (TimeStarted == true)
        {
            TimeValue += Time.deltaTime;
            // With the 0.2 rate the gauge takes five seconds: 0.4 at 2 s, maxValue from 5 s on.
            value = Mathf.Lerp(0, maxValue, 0.2f * TimeValue);
            this.ParkingController.GetComponent<Image>().fillAmount = value;

            if (value >= maxValue)
            {
                this.ParkingController.SetActive(false);
                ResetTimer();
                BlackOutController();
            }

        }
    }


    void BlackOutController()
    {
        BlackOut.SetActive(true);
        // Invoke resolves Maintenance by name, so it must keep this name.
        Invoke("Maintenance", 0.5f);
    }
    void OnTriggerExit(Collider other)
    {
        if (!other.gameObject.CompareTag("Player"))
            return;

        this.ParkingController.SetActive(false);
        ResetTimer();
    }

    void ResetTimer()
    {
        TimeStarted = false;
        TimeValue = 0f;
    }

    void StartTimer()
    {
        TimeStarted = true;

        TimeValue = 0f;
    }
    public void Maintenance()
    {
        BlackOut.SetActive(false);

        MoneyHandler.coinsSub = 300;

        MoneyHandler.coins -= 300;
        MoneyHandler.coinsMinus = true;


        bar.SetActive(true);
        // Enabling the Animator component lets the lifter animation play; MaintenanceOff disables
        // it again to stop it.
        CarLifter.enabled = true;

        for (int i = 0; i < inactiveObjects.Length; i++)
        {
            inactiveObjects[i].SetActive(false);
        }

        for (int i = 0; i < activeObjects.Length; i++)
        {
            activeObjects[i].SetActive(true);
        }
        // The eight seconds count from here, after the blackout, so the whole stop lasts about 5 +
        // 0.5 + 8 seconds of play time.
        Invoke("MaintenanceOff", 8f);
    }
    public void MaintenanceOff()
    {

        TaskImagesHandler.TaskFlag = true;
        bar.SetActive(false);
        CarLifter.enabled = false;


        for (int i = 0; i < inactiveObjects.Length; i++)
        {
            inactiveObjects[i].SetActive(true);
        }

        for (int i = 0; i < activeObjects.Length; i++)
        {
            activeObjects[i].SetActive(false);
        }
    }
}
