using UnityEngine.SceneManagement;
using UnityEngine;

/// <summary>
/// Drives the object forward at a fixed 3 units per second once Move has been called; nothing stops
/// it.
/// </summary>
public class MoveScript : MonoBehaviour
{
    bool IsMove;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(IsMove == true)
        {
            transform.Translate(Vector3.forward * Time.deltaTime * 3);
        }
	}
    /// <summary>
    /// One-way switch: there is no call that clears IsMove.
    /// </summary>
    public void Move()
    {
        IsMove = true;
    }
}
