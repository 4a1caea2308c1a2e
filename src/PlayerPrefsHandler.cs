using UnityEngine;

/// <summary>
/// Empty component, kept only as an attachable script.
/// </summary>
public class PlayerPrefsHandler : MonoBehaviour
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
