/*
 * Runs a cargo pickup: when a Player enters this trigger a gauge fills over five seconds, then
 * after a half-second blackout DeliverCargo swaps the inactive and active object sets. A
 * ten-second cooldown, cleared again whenever the component is re-enabled, keeps repeated entries
 * from restarting the sequence. Update watches the Car animator and, while it reports the "Empty"
 * state, puts CargoMan and both luggage objects back at their marker transforms and swaps the
 * object sets back.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;


public class CargoDelivery : MonoBehaviour
{
    public GameObject ParkingController;
    public GameObject BlackOut;
    public float value;
    public bool TimeStarted;
    public float TimeValue;
    public float maxValue = 1f;
    public GameObject[] inactiveObjects;
    public GameObject[] activeObjects;
    public Animator Car;
    public GameObject CargoManposition;
    public GameObject CargoMan;
    public GameObject Luggage1Position;
    public GameObject Luggage1;
    public GameObject Luggage2Position;
    public GameObject Luggage2;

    /// <summary>
    /// Gate for OnTriggerEnter; cleared on each accepted entry and set again by AllowTrigger ten
    /// seconds later or by OnEnable.
    /// </summary>
    public bool TriggerAllowed = true;

    // Use this for initialization
    void Start ()
    {
        this.ParkingController.SetActive(false);
    }
    void OnEnable()
    {

        // Re-enabling the object opens the gate at once, without waiting for the ten-second
        // AllowTrigger call.
        TriggerAllowed = true;
        Debug.Log("Game Object Became Enabled");
    }
    // Update is called once per frame
    void Update ()
    {
        ParkingCheck();


        // This check repeats every frame the Car animator stays in "Empty", so the snaps and swaps
        // are reapplied for as long as that state lasts.
        if(Car.GetCurrentAnimatorStateInfo(0).IsName("Empty"))
        {
            Debug.Log("FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF");
            CargoMan.transform.position = CargoManposition.transform.position;
            CargoMan.transform.rotation = CargoManposition.transform.rotation;

            Luggage1.transform.position = Luggage1Position.transform.position;
            Luggage1.transform.rotation = Luggage1Position.transform.rotation;

            Luggage2.transform.position = Luggage2Position.transform.position;
            Luggage2.transform.rotation = Luggage2Position.transform.rotation;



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
    void AllowTrigger()
    {
        TriggerAllowed = true;
        Debug.Log("Allowing Trigger again");
    }
    void OnTriggerEnter(Collider other)
    {
        if (!TriggerAllowed)
            return;
        if (other.gameObject.CompareTag("Player"))
        {
            TriggerAllowed = false;
            // While the gate is closed, the Player leaving still resets the timer in
            // OnTriggerExit, but re-entering within ten seconds does not restart it.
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
            Debug.Log("Parking check");
            TimeValue += Time.deltaTime;
            // maxValue scales only the gauge's endpoint; the 0.2 rate fixes the fill time at five
            // seconds, since Lerp clamps 0.2 times TimeValue to 1 at TimeValue = 5.
            value = Mathf.Lerp(0, maxValue, 0.2f * TimeValue);

            this.ParkingController.GetComponent<Image>().fillAmount = value;

            

            if (value >= maxValue)
            {
                this.ParkingController.SetActive(false);
                

                ResetTimer();


                Debug.Log("Parking check");
                BlackOutController();
            }

        }
    }


    void BlackOutController()
    {
        BlackOut.SetActive(true);
        // Invoke finds DeliverCargo by name, so it can stay private but must keep this name.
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
        Debug.Log("Reset Timer");
        TimeStarted = false;
        TimeValue = 0f;
    }

    void StartTimer()
    {
        Debug.Log("Start Timer");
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
