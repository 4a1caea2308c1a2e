/*
 * Shows exactly one passenger set whenever another script sets PFlag. That set is the entry at
 * index Pcount in Drop, Pick and Images. The flag is cleared after one pass, so the work runs once
 * per request.
 */
using UnityEngine;

public class PassengerHandler : MonoBehaviour
{
    public GameObject[] Drop;
    public GameObject[] Pick;
    public GameObject[] Images;
    public static int Pcount = 0;
    public static bool PFlag;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (PFlag)
        {
            // Wraps the index after seven passengers, so a Pcount of 7 becomes 0. Pick and Images
            // need at least as many entries as Drop, because all three are indexed by i.
            if (Pcount >= 7)
            {
                Pcount = 0;
            }            
            Debug.Log("PFlag");
            for (int i=0; i < Drop.Length; i++)
            {
                if (i == Pcount)
                {
                    Drop[i].SetActive(true);
                    Pick[i].SetActive(true);
                    Images[i].SetActive(true);
                }
                else
                {
                    Drop[i].SetActive(false);
                    Pick[i].SetActive(false);
                    Images[i].SetActive(false);
                }
            }
            PFlag = false;
        }
    }
    
}
