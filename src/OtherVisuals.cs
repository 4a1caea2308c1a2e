using UnityEngine;

/// <summary>
/// Wiper is only a reference field. No behaviour runs here.
/// </summary>
public class OtherVisuals : MonoBehaviour
{
    public GameObject Wiper;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
