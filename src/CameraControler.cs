/*
 * Eases toward the target plus offset each frame; rotation is set once at start.
 */
using UnityEngine;

public partial class CameraControler : MonoBehaviour
{
    public Transform target;
    public Vector3 offset;
    public Vector3 eulerRotation;
    public float damper = 1f;

    private void Start() 
    {
        transform.eulerAngles = eulerRotation;
    }

    private void Update()
    {
        if(target == null)
        {
            return;
        }

        // Lerp clamps its fraction to one, so a large damper or frame time snaps straight to the
        // goal.
        transform.position = Vector3.Lerp(transform.position, target.position + offset, damper * Time.deltaTime * 10);
    }
}
