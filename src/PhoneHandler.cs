/*
 * Plays a timed intro when the scene starts. The blackout shows at once, the pick-up text one
 * second later, and four seconds after that the blackout animator gets Exit set.
 */
using UnityEngine;

public class PhoneHandler : MonoBehaviour
{
    public GameObject Phone, imagePassenger, PickText, BlackOut;
    public Animator blackOut, phoneAnim;
    // Start is called before the first frame update
    void Start()
    {
        PassengerHandler();
    }
    void Update() 
    { 
    }

   void PassengerHandler()
    {
        BlackOut.SetActive(true);        
        Invoke("PassengerImagePopUp", 1f);
    }

    void PassengerImagePopUp()
    {
        PickText.SetActive(true);
        Invoke("Disppear", 4f);
    }
    void Disppear()
    {        
        blackOut.SetBool("Exit",true);        
    }
}
