using UnityEngine;

public class RotationScript : MonoBehaviour
{
    public GameObject[] Wheels;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        foreach (GameObject W in Wheels)
        {
            // 200 degrees per frame, not scaled by deltaTime, so the spin speed depends on frame
            // rate.
            W.transform.Rotate(200, 0, 0);
        }
    }
}
