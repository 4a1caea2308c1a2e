/*
 * Runs the drop-off zone for a passenger on board. Entering the trigger starts a fill bar, leaving
 * it cancels the bar, and a full bar fades to black and swaps scene objects. When the car animator
 * then reaches Finished, the objects are swapped back and PassengerHandler is asked to show the
 * next passenger. The zone depends on PickPassenger.IsPassengerPicked, which it reads and clears.
 */
using UnityEngine;
using UnityEngine.UI;

public class PassengerDrop : MonoBehaviour
{
    public GameObject ParkingController, BlackOut;
    public float value;
    public float maxValue = 1f;
    public bool TimeStarted;
    public float TimeValue;
    public Animator Car;
    public GameObject[] inactiveObjects, activeObjects;
    public static bool resetPositions;
    public bool DummyPickPassenger;
    bool dropFinished;

    // Start is called before the first frame update
    void Start()
    {
        ParkingController.SetActive(false);
        resetPositions = false;
    }

    // Update is called once per frame
    void Update()
    {
        DummyPickPassenger = PickPassenger.IsPassengerPicked;
        ParkingCheck();
        // When the drop animation finishes, the scene objects are reset and the next passenger
        // index is advanced once, on the frame the state is reached.
        bool finished = Car.GetCurrentAnimatorStateInfo(0).IsName("Finished");
        if (finished && !dropFinished)
        {
            resetPositions = true;
            for (int i = 0; i < inactiveObjects.Length; i++)
            {
                inactiveObjects[i].SetActive(true);
            }
            for (int i = 0; i < activeObjects.Length; i++)
            {
                activeObjects[i].SetActive(false);
            }
            PassengerHandler.PFlag = true;
            // Pcount can pass the last index here, because PassengerHandler wraps it back to 0
            // once it reaches 7.
            PassengerHandler.Pcount++;
        }
        // Because this frame's state is remembered, leaving Finished and entering it again runs
        // the reset block again.
        dropFinished = finished;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player") && PickPassenger.IsPassengerPicked == true)
        {
            ParkingController.SetActive(true);
            StartTimer();
        }
    }

    void ParkingCheck()
    {
        if (TimeStarted == true && PickPassenger.IsPassengerPicked == true)
        {
            TimeValue += Time.deltaTime;
            // Lerp clamps its t to 0..1, so the bar fills linearly over five seconds. For example,
            // after 2.5 s t is 0.5 and the fill is 0.5, and at 5 s value reaches maxValue.
            value = Mathf.Lerp(0f, maxValue, 0.2f * TimeValue);
            ParkingController.GetComponent<Image>().fillAmount = value;

            if (value >= maxValue)
            {
                // The bar and the timer are stopped first, so this branch fires once and not on
                // every later frame.
                ParkingController.SetActive(false);
                ResetTimer();
                BlackOutController();
            }
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (!other.gameObject.CompareTag("Player"))
            return;
        // Hides the bar and zeroes the timer, so entering the zone again starts the fill from
        // empty.
        ParkingController.SetActive(false);
        ResetTimer();
    }

    void ResetTimer()
    {
        TimeStarted = false;
        TimeValue = 0;
    }
    void StartTimer()
    {
        TimeStarted = true;
        TimeValue = 0;
    }
    void BlackOutController()
    {
        BlackOut.SetActive(true);
        // The swap is called by name after half a second, so it happens while the blackout is
        // showing.
        Invoke("DropYourPassenger", 0.5f);
    }
    void DropYourPassenger()
    {
        BlackOut.SetActive(false);
        // Checked again because the flag may have changed during the delay. Clearing it stops
        // ParkingCheck and the trigger from reacting until the next pick-up.
        if (PickPassenger.IsPassengerPicked == true)
        {

            for (int i = 0; i < inactiveObjects.Length; i++)
            {
                inactiveObjects[i].SetActive(false);
            }
            for (int i = 0; i < activeObjects.Length; i++)
            {
                activeObjects[i].SetActive(true);
            }
            PickPassenger.IsPassengerPicked = false;
        }
    }
}
