/*
 * Enables the PickPassenger component on this object once any collider, of any tag, has stayed in
 * the trigger for five seconds while the gPController gauge fills. Leaving resets the gauge.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class LevelOneParking : MonoBehaviour
{
    public GameObject gPController;

    public PickPassenger PickScript;
    float value;
    bool TimeStarted;
    float TimeValue;
    float maxValue = 1f;
    

    // Use this for initialization
    void Start ()
    {
        gPController.SetActive(false);
    }
	/// <summary>
	/// No tag check here or in OnTriggerExit, so any collider entering restarts the timer from zero
	/// and any collider leaving cancels it.
	/// </summary>
	void OnTriggerEnter(Collider other)
    {
        
        gPController.SetActive(true);
        StartTimer();
    }

    void ParkingCheck()
    {



        if (TimeStarted == true)
        {
            TimeValue += Time.deltaTime;
            value = Mathf.Lerp(0, maxValue, 0.2f * TimeValue);
            gPController.GetComponent<Image>().fillAmount = value;

            if (value >= maxValue)
            {
                gPController.SetActive(false);
                ResetTimer();
                // The component is switched on but never switched off in this class.
                gameObject.GetComponent<PickPassenger>().enabled = true;
            }

        }
    }
    void OnTriggerExit(Collider other)
    {
       
            gPController.SetActive(false);
        ResetTimer();
    }
	
	// Update is called once per frame
	void Update ()
    {
        ParkingCheck();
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

}
