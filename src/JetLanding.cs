/*
 * Completes the level once the Player-tagged collider has stayed inside this trigger for a set
 * time. Entering starts a timer, leaving resets it, and ParkingCheck advances it each frame. When
 * it finishes, BlackOut appears, and four seconds later LevelCompleteScreenShow unlocks progress,
 * sets coins and shows the completion ad.
 */
using UnityEngine;

public class JetLanding : MonoBehaviour {
    public GameObject BlackOut;
    float maxValue = 1f;
    private float  value;
    bool TimeStarted;
    float TimeValue;
    int lockFrom;
    int LevelNo;

    public GameObject LevelCompleteScreen;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

       ParkingCheck();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            StartTimer();
        }
    }


    void ParkingCheck()
    {
        if (TimeStarted)
        {
            TimeValue += Time.deltaTime;
            // Lerp clamps its factor to 1, so value reaches maxValue when 0.2 * TimeValue hits 1,
            // which is after 5 seconds inside the trigger.
            value = Mathf.Lerp(0, maxValue, 0.2f * TimeValue);
            if (value >= maxValue)
            {
                // Resetting first stops the next frame from calling BlackOutController again.
                ResetTimer();
                BlackOutController();
            }
        }
    }

    void BlackOutController()
    {
        BlackOut.SetActive(true);
        Invoke("LevelCompleteScreenShow", 4f);

    }

    void OnTriggerExit(Collider other)
    {
        if (!other.gameObject.CompareTag("Player"))
            return;
        ResetTimer();
    }
    // Timer to know when the car is perfectly parked on the designated parking space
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

    void LevelCompleteScreenShow()
    {
        LevelNo = PlayerPrefs.GetInt("SelectedLevel");
        lockFrom = PlayerPrefs.GetInt("lockFrom");
        Debug.Log("LevelNo " + LevelNo);
        // Unlocks only from the current frontier. With lockFrom 3 and LevelNo 3, lockFrom becomes
        // 4; replaying level 1 leaves it at 3; level 9 or higher never raises it.
        if (lockFrom <= LevelNo && LevelNo< 9)
        {
            lockFrom++;
            PlayerPrefs.SetInt("lockFrom", lockFrom);
            Debug.Log("lockFrom ++ " );
        }

        Debug.Log("lockFrom " + PlayerPrefs.GetInt("lockFrom"));
        // Overwrites the saved coin total with 100 rather than adding to it.
        PlayerPrefs.SetInt("Coins", 100);
        LevelCompleteScreen.SetActive(true);
        AdInitializer.ShowGameCompleteScreenAdd();
    }
}
