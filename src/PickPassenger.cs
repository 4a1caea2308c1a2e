/*
 * Runs the pick-up zone. Entering the trigger with no passenger on board starts a five-second fill
 * bar, leaving it cancels the bar, and a full bar fades to black and swaps scene objects. When the
 * door animator reaches Finished, IsPassengerPicked is set, which lets PassengerDrop accept a
 * drop-off.
 */
using UnityEngine;
using UnityEngine.UI;

public class PickPassenger : MonoBehaviour
{
    public GameObject ParkingController, BlackOut;
    private float value;    
    private bool TimeStarted;
    private float TimeValue;
    public GameObject[] inactiveObjects, activeObjects;
    public Animator doorClosed;
    /// <summary>
    /// Static and shared with PassengerDrop, which clears it after a drop. Start sets it to false
    /// on every scene load.
    /// </summary>
    public static bool IsPassengerPicked, resetPositions;
    const float maxValue = 1f;
   // Start is called before the first frame update
   void Start()
    {        
        resetPositions = false;
        IsPassengerPicked = false;
        ParkingController.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        ParkingCheck();

        //Transform Controls for Models
        if (doorClosed.GetCurrentAnimatorStateInfo(0).IsName("Finished"))
        {
            // Runs on every frame the door state stays Finished, so the objects are toggled again
            // each frame, unlike the once-only check in PassengerDrop.
            resetPositions = true;            
            IsPassengerPicked = true;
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
        if (other.gameObject.CompareTag("Player") && IsPassengerPicked == false)
        {
            ParkingController.SetActive(true);            
            StartTimer();            
        }
    }

    void ParkingCheck()
    {
        //Timer is on, but not a success
        if (TimeStarted == true && IsPassengerPicked == false)
        {
            TimeValue += Time.deltaTime;
            // Lerp clamps t, so value equals 0.2 times the elapsed seconds. For example, it is 0.4
            // after 2 s and reaches 1 at 5 s.
            value = Mathf.Lerp(0f, maxValue, 0.2f * TimeValue);            
            ParkingController.GetComponent<Image>().fillAmount = value;

            if (value >= maxValue)
            {
                // The bar and the timer stop before the blackout, so this branch fires only once.
                ParkingController.SetActive(false);
                ResetTimer();
                BlackOutController();
            }
        }
    }
    void BlackOutController()
    {
        BlackOut.SetActive(true);
        // PickYourPassenger is called by name after 0.5 s, while the blackout is showing.
        Invoke("PickYourPassenger", 0.5f);        
    }
    /// <summary>
    /// The player leaving the zone cancels progress, so parking has to start again from zero.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (!other.gameObject.CompareTag("Player"))
            return;
        ParkingController.SetActive(false);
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
        TimeValue = 0;
    }
    void PickYourPassenger()
    {
        BlackOut.SetActive(false);
        // Skipped if the door animation has already marked the passenger as picked during the
        // delay, so the objects are not swapped back.
        if (IsPassengerPicked == false)
        {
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
   
}
