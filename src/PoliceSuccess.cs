using UnityEngine;

public class PoliceSuccess : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Collision-based counterpart of the trigger check in PoliceCarNavMesh, which also ends the
    /// game.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.tag == "Car Collider")
        {
            GameObject.Find("GamePlayController").SendMessage("GameOver");
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
