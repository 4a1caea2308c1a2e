/*
 * Plays a timed task intro. The blackout shows on Start, the task image and text appear four
 * seconds later, and six seconds after that the blackout animator's Exit is set.
 */
using UnityEngine;

public class TasksObjAnimHandler : MonoBehaviour
{
    public GameObject imageTask, TaskText, BlackOut;
    public Animator blackOut;
    // Start is called before the first frame update
    void Start()
    {
        TaskAnimHandler();
    }
    void Update()
    {
    }

    void TaskAnimHandler()
    {
        BlackOut.SetActive(true);
        Invoke("ImagePopUp", 4f);
    }
    void ImagePopUp()
    {
        imageTask.SetActive(true);
        TaskText.SetActive(true);
        Invoke("Disppear", 6f);
    }
    void Disppear()
    {
        blackOut.SetBool("Exit", true);
    }
}
