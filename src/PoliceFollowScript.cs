using UnityEngine;
using UnityStandardAssets.Vehicles.Car;

public class PoliceFollowScript : MonoBehaviour
{
    public GameObject jeep;
    public CarAIControl CarAiScript;
    public Transform PoliceCar;
    Transform PoliceCarResetPoint;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The reset point and target are looked up again every frame, so the tagged object and the
        // jeep's child must exist throughout play.
        PoliceCarResetPoint = GameObject.FindGameObjectWithTag("PoliceResetPoint").transform;
        Transform target = jeep.transform.GetChild(0);
        CarAiScript.SetTarget(target);
    }

    /// <summary>
    /// Uses the reset point found in Update, so it must not run before the first frame.
    /// </summary>
    void ResetPos()
    {
        PoliceCar.position = PoliceCarResetPoint.position;
    }
}
