using UnityEngine.SceneManagement;
using UnityEngine;
using iTS.PickCollect;


/// <summary>
/// Copies position and rotation of obj once at Start; later moves of obj are not followed.
/// </summary>
public class CarPostion : MonoBehaviour
{
    public GameObject obj;
	   
    // Use this for initialization
    void Start ()
    {
        transform.position = obj.transform.position;
        transform.rotation = obj.transform.rotation;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
