// Stand-in for Standard Assets' car AI: keeps the target it is given to drive toward.
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    public class CarAIControl : MonoBehaviour
    {
        public Transform Target;

        public void SetTarget(Transform target)
        {
            Target = target;
        }
    }
}
