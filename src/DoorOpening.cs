/*
 * Drives passenger boarding: a Passenger-tagged collider entering this trigger sets "OpenDoor" on
 * every passenger animator, and each frame the door animator's "doorOpen" and "doorClosed" bools
 * follow the passengers' current states. Once PickPassenger raises resetPositions with at least
 * seven passengers counted, all position objects jump to targetPosition, "OpenDoor" is cleared and
 * the flag is consumed.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class DoorOpening : MonoBehaviour
{
    public Animator door;
    public Animator[] Passengers;
    public GameObject[] PassengersPosition;
    public GameObject targetPosition;

    // Use this for initialization
    void Start ()
    {
		
	}
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.CompareTag("Passenger"))
        {
            Debug.Log("Man collided with cube");
            for (int i = 0; i < Passengers.Length; i++)
            {
                Passengers[i].SetBool("OpenDoor", true);
            }
        }
    }

    // Update is called once per frame
    void Update ()
    {


        for (int i = 0; i < Passengers.Length; i++)
        {
            
            // Any one passenger in the state is enough; this class only ever sets the door bools
            // to true.
            if (Passengers[i].GetCurrentAnimatorStateInfo(0).IsName("doorOpen"))
            {
                door.SetBool("doorOpen", true);
            }
            if (Passengers[i].GetCurrentAnimatorStateInfo(0).IsName("sitting"))
            {
                door.SetBool("doorClosed", true);
            }
        }



        if (PickPassenger.resetPositions && PassengerHandler.Pcount >= 7)
        {

            for (int i = 0; i < PassengersPosition.Length;i++)
            {
                Debug.Log("Getting targeted positions");
                PassengersPosition[i].transform.position = targetPosition.transform.position;
                PassengersPosition[i].transform.rotation = targetPosition.transform.rotation;

            }

            for (int i = 0; i < Passengers.Length; i++)
            {
                Passengers[i].SetBool("OpenDoor", false);
            }

            PickPassenger.resetPositions = false;

        }

    }
}
