/*
 * Turns this object every frame to face the cam object.
 */
using UnityEngine;

public class BillboardMoon : MonoBehaviour
{
    public GameObject cam;
    void Update()
    {
        transform.LookAt(cam.transform);
    }
}
