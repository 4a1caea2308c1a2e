/*
 * Shows the single image at index Tcount when TaskFlag is set, hides all the others, and then
 * clears the flag.
 */
using UnityEngine;

public class TaskImagesHandler : MonoBehaviour
{
    public GameObject[] Images;
    /// <summary>
    /// Starts at -1, so a request made before any task is chosen hides every image. A value at or
    /// past Images.Length does the same.
    /// </summary>
    public static int Tcount = -1;
    public static bool TaskFlag;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (TaskFlag)
        {            
            Debug.Log("Task Flag");
            for (int i = 0; i < Images.Length; i++)
            {
                if (i == Tcount)
                {
                    Images[i].SetActive(true);                    
                }
                else
                {
                    Images[i].SetActive(false);                    
                }
            }
            TaskFlag = false;
        }
    }
}
