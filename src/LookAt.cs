/*
 * Turns this object every frame to face the target transform.
 */
using UnityEngine;

public partial class LookAt : MonoBehaviour
{
    public Transform target;

    void Update()
    {
        transform.LookAt(target);
    }
}
