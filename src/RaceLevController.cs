using UnityEngine;

/// <summary>
/// Empty level controller with no behaviour.
/// </summary>
public class RaceLevController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
