/*
 * Runs a paid car-wash stop: a Player who stays inside this trigger for five seconds fills a
 * radial gauge, the screen blacks out for half a second, 120 coins are charged and two object sets
 * swap while a progress bar plays. Update polls the bar's animator each frame and, once it reports
 * the "Finished" state, hides the bar, raises the shared task flag and swaps the sets back.
 * ParkingCheck, BlackOutController and CarWashStart run in that order, linked by Invoke.
 */
using UnityEngine;
using UnityEngine.UI;
using iTS.PickCollect;



public class CarWash : MonoBehaviour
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

    public GameObject warning;
    
    
    // Use this for initialization
    void Start ()
    {
        this.ParkingController.SetActive(false);
    }

    // Update is called once per frame
    void Update ()
    {
        ParkingCheck();


        // This branch runs on every frame while the animator stays in "Finished", so the flag and
        // the object swaps are reapplied on each of those frames.
        if (fillingBar.GetCurrentAnimatorStateInfo(0).IsName("Finished"))
        {
            Debug.Log("Filling bar activated at car wash");
            bar.SetActive(false);


            TaskImagesHandler.TaskFlag = true;
            
            
            for (int i = 0; i<inactiveObjects.Length; i++)
            {
                inactiveObjects[i].SetActive(true);
            }

            for (int i = 0; i < activeObjects.Length; i++)
            {
                activeObjects[i].SetActive(false);
            }
        }
    }




    void BlackOutController()
    {
        BlackOut.SetActive(true);
        // Invoke finds CarWashStart by name, so renaming that method breaks this call without a
        // compile error.
        Invoke("CarWashStart", 0.5f);
    }



    void OnTriggerEnter(Collider other)
    {
        // Only the Player tag starts the timer; only the Player leaving resets it.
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
            // Lerp clamps its third argument to 0..1, so the gauge fills linearly over five
            // seconds: after 2.5 s value is 0.5, and from 5 s on it equals maxValue.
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
    public void CarWashStart()
    {
        BlackOut.SetActive(false);

        MoneyHandler.coinsSub = 120;

        MoneyHandler.coins -= 120;
        MoneyHandler.coinsMinus = true;

        bar.SetActive(true);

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
