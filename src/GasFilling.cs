/*
 * Runs a paid fuel stop: five seconds inside the trigger fill a gauge, a half-second blackout
 * follows, then GasStation charges 70 coins, shows a progress bar and swaps the object sets.
 * Update polls the bar's animator and, while it reports "Finished", hides the bar, raises the
 * shared task flag and swaps the sets back. Entry has no cooldown, so every Player entry restarts
 * the gauge from zero.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;
using iTS.PickCollect;



public class GasFilling : MonoBehaviour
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
    
    // Use this for initialization
    void Start()
    {
        this.ParkingController.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        ParkingCheck();


        // Runs on every frame the animator stays in "Finished", not just the first.
        if(fillingBar.GetCurrentAnimatorStateInfo(0).IsName("Finished"))
        {
            Debug.Log("Filling bar activated at car wash");
            bar.SetActive(false);
        

           


            TaskImagesHandler.TaskFlag = true;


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
            // Lerp clamps 0.2 times TimeValue to 1, so value climbs 0.2 per second and hits
            // maxValue at 5 s.
            value = Mathf.Lerp(0, maxValue, 0.2f * TimeValue);
            this.ParkingController.GetComponent<Image>().fillAmount = value;

            if (value >= maxValue)
            {
                // Hiding the gauge and resetting the timer before the blackout stops ParkingCheck
                // from starting a second blackout on the next frame.
                this.ParkingController.SetActive(false);
                ResetTimer();
                BlackOutController();
            }

        }
    }


    void BlackOutController()
    {
        BlackOut.SetActive(true);
        // GasStation is looked up by name through Invoke, so a rename breaks it without a compile
        // error.
        Invoke("GasStation", 0.5f);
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
    public void GasStation()
    {
        BlackOut.SetActive(false);

        



        bar.SetActive(true);
        MoneyHandler.coinsSub = 70;

        MoneyHandler.coins -= 70;
        MoneyHandler.coinsMinus = true;

        for (int i = 0; i < inactiveObjects.Length; i++)
        {
            inactiveObjects[i].SetActive(false);
        }

        for (int i = 0; i < activeObjects.Length; i++)
        {
            activeObjects[i].SetActive(true);
        }
    }
}
