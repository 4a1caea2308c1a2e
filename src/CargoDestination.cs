/*
 * Runs a cargo drop-off stop with the same five-second gauge, half-second blackout and ten-second
 * re-entry cooldown as the pickup, ending in DeliverCargo swapping the inactive and active object
 * sets. The return path is driven from outside through the static done flag: on the first frame it
 * is true, Update moves CargoMan to its marker, clears the flag and swaps the sets back.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class CargoDestination : MonoBehaviour
{
    public GameObject ParkingController;
    public GameObject BlackOut;
    public float value;
    public bool TimeStarted;
    public float TimeValue;
    public float maxValue = 1f;
    public GameObject[] inactiveObjects;
    public GameObject[] activeObjects;
    public GameObject CargoManposition;
    public GameObject CargoMan;
    /// <summary>
    /// Static, so every CargoDestination shares it, and the first one whose Update sees it true
    /// consumes it for all of them.
    /// </summary>
    public static bool done = false;

    public bool TriggerAllowed = true;

    // Use this for initialization
    void Start()
    {
        this.ParkingController.SetActive(false);
    }
    void OnEnable()
    {

        TriggerAllowed = true;
        Debug.Log("Game Object Became Enabled");
    }
    // Update is called once per frame
    void Update()
    {
        ParkingCheck();



        if (done == true)
        {
            
            CargoMan.transform.position = CargoManposition.transform.position;
            CargoMan.transform.rotation = CargoManposition.transform.rotation;

            // Clearing the flag before the swaps makes this a one-shot reaction each time done is
            // set.
            done = false;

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
    void AllowTrigger()
    {
        TriggerAllowed = true;
        Debug.Log("Allowing Trigger again");
    }
    /// <summary>
    /// Entry is ignored during the cooldown, so a Player can leave and re-enter without restarting
    /// the gauge for ten seconds.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (!TriggerAllowed)
            return;
        if (other.gameObject.CompareTag("Player"))
        {
            TriggerAllowed = false;
            Invoke("AllowTrigger", 10f);
            Debug.Log("Activating " + ParkingController.name);
            this.ParkingController.SetActive(true);
            StartTimer();
        }
    }

    void ParkingCheck()
    {
        if (TimeStarted == true)
        {
            TimeValue += Time.deltaTime;
            // Fill reaches maxValue once TimeValue hits 5 s; for example at 1 s the gauge shows
            // 0.2.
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
        // Invoke finds DeliverCargo by name, so renaming it breaks this call without a compile
        // error.
        Invoke("DeliverCargo", 0.5f);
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


    private void DeliverCargo()
    {
        BlackOut.SetActive(false);
        Debug.Log("Car entered into bus station");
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
