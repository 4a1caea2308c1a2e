using UnityEngine.SceneManagement;
using UnityEngine;

/// <summary>
/// Drops both cargo bodies when something tagged Cargo touches this trigger, then closes the boot.
/// </summary>
public class CargoDeliveryAnim : MonoBehaviour
{
    public Rigidbody Cargo1;
    public Rigidbody Cargo2;
    public Animator Diggi;

    // Use this for initialization
    void Start ()
    {
		
	}

    // Update is called once per frame
    void Update()
    {

        // Gravity stays off until the trigger sets "Close", and stays on after it.
        if (!Diggi.GetBool("Close"))
        {
            Cargo1.useGravity = false;
            Cargo2.useGravity = false;
        }


    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("Cargo"))
        {
            Debug.Log("Man collided with cube");
            Cargo1.useGravity = true;
            Cargo2.useGravity = true;
            Diggi.SetBool("Close", true);
        }
    }
}
