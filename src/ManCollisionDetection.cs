using UnityEngine;

public class ManCollisionDetection : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider col)
    {
        // Adds the 1200 reward to the shared total and raises the flag that MoneyHandler turns
        // into a "+1200" popup, then marks the cargo task done.
        if (col.gameObject.CompareTag("Passenger"))
        {
            MoneyHandler.coinsAdd = 1200;
            MoneyHandler.coins += 1200;
            MoneyHandler.coinsReset = true;
            Debug.Log("Man collided with cube");
            CargoDestination.done = true;
        }
    }

  }
