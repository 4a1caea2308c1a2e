/*
 * Handles passenger drop-off: while the Car animator is in "DoorRemainOpen" every passenger gets
 * "DoorOpen", and a Passenger-tagged collider entering the trigger credits 300 coins and closes
 * the car door. When PassengerDrop raises resetPositions, all position objects move to
 * targetPosition and the flag is cleared.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using iTS.PickCollect;


public class DropPassenger : MonoBehaviour
{
    public Animator[] Passengers;
    public Animator Car;
    public GameObject[] PassengersPosition;
    public GameObject targetPosition;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {

        if (Car.GetCurrentAnimatorStateInfo(0).IsName("DoorRemainOpen"))
        {
            for (int i = 0; i < Passengers.Length; i++)
            {
                Passengers[i].SetBool("DoorOpen", true);

            }
        }


        if (PassengerDrop.resetPositions)
        {

            for (int i = 0; i < PassengersPosition.Length; i++)
            {
                Debug.Log("Getting targeted positions");
                PassengersPosition[i].transform.position = targetPosition.transform.position;
                PassengersPosition[i].transform.rotation = targetPosition.transform.rotation;

            }

            PassengerDrop.resetPositions = false;

        }

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Passenger"))
        {
            MoneyHandler.coinsAdd = 300;
            // Each Passenger-tagged collider that enters adds another 300, so several passengers
            // mean several credits.
            MoneyHandler.coins += 300;
            MoneyHandler.coinsReset = true;
            Debug.Log("Man collided with cube");
            Car.SetBool("DoorClosed", true);
        }
    }
}
