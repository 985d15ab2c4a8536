using UnityEngine;

public partial class LookAt : MonoBehaviour
{

    void Update()
    {
        // Throws nothing if target is null; LookAt then faces world origin.
        transform.LookAt(target);
    }
}
