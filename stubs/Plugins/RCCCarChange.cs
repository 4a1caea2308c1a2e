// Stand-in for the vehicle controller plug-in's car changer: shows the selected vehicle only.
using UnityEngine;

public class RCCCarChange : MonoBehaviour
{
    public GameObject[] Vehicles;

    public void SelectingVehicle(int index)
    {
        for (int i = 0; i < Vehicles.Length; i++)
        {
            Vehicles[i].SetActive(i == index);
        }
    }
}
