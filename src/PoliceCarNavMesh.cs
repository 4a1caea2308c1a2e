using UnityEngine;
using UnityEngine.AI;
using UnityStandardAssets.CrossPlatformInput;

public class PoliceCarNavMesh : MonoBehaviour
{
    public GameObject jeep;
    public NavMeshAgent Agent;
    Transform target; //target to track
    public float speed; //speed for moving towards target

    void Start()
    {
        // The 0.5 s delay lets the jeep's first child exist before it is used as the target.
        Invoke("SetTarget", 0.5f);
    }
    void SetTarget()
    {
        target = jeep.transform.GetChild(0);  //target car
    }

    void OnTriggerEnter(Collider other)
    {
        // Touching the player's car collider sends GameOver to the object named
        // GamePlayController.
        if (other.gameObject.tag == "Car Collider")
        {
            GameObject.Find("GamePlayController").SendMessage("GameOver");
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (target == null)
            return;

        float dist = Vector3.Distance(target.position, transform.position);
        Debug.Log("Remaining Distance is " + dist);

        //move towards our target with constant rate
        float step = speed * Time.deltaTime;
        
        // Moves at a constant speed only when farther than 4 units, and halts the agent under 3.5.
        // Between the two, the position is left unchanged.
        if (dist > 4)
        {
            transform.position = Vector3.MoveTowards(transform.position, target.position, step);
        }
        else if (dist < 3.5)
        {
            Agent.Stop();
        }
        transform.LookAt(target);
        
    }
}
