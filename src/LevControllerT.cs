/*
 * Decides a race by which collider enters this trigger first. A RacerCollider tag sends GameOver,
 * and a Car Collider tag sends FinalGameComplete, to the object named GamePlayController.
 */
using UnityEngine;

public class LevControllerT : MonoBehaviour
{
    bool EnemyWin, PlayerWin;
    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        Debug.Log("Trigger Object Name Is " + other.gameObject.name + " tag is " + other.gameObject.tag);

        // Both flags are checked, so only the first arrival counts and any later entry by either
        // side is ignored.
        if (other.gameObject.tag == "RacerCollider" && EnemyWin == false && PlayerWin == false)
        {
            EnemyWin = true;

            GameObject.Find("GamePlayController").SendMessage("GameOver");
        }

        else if (other.gameObject.tag == "Car Collider" && EnemyWin == false && PlayerWin == false)
        {
            PlayerWin = true;
            GameObject.Find("GamePlayController").SendMessage("FinalGameComplete");

        }
    }
}
