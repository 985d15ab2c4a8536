/*
 * Links a WheelCollider to its visible mesh. The mesh copies the collider's world pose every
 * frame. Steer and torque set by Car reach the collider in physics steps, only on wheels flagged
 * steer or power.
 */
using UnityEngine;

public partial class Wheel : MonoBehaviour
{
    public bool steer;
    public bool invertSteer;
    public bool power;
    public float SteerAngle { get; set; }
    public float Torque { get; set; }
    private WheelCollider wheelCollider;
    private Transform wheelTransform;

    private void Start() 
    {
        wheelCollider = this.GetComponentInChildren<WheelCollider>();
        wheelTransform = this.GetComponentInChildren<MeshFilter>().GetComponent<Transform>();
    }

    private void Update()
    {
        wheelCollider.GetWorldPose(out Vector3 pos, out Quaternion rot);
        wheelTransform.position = pos;
        wheelTransform.rotation = rot;
    }

    void FixedUpdate()
    {
        if(steer)
        {
            // invertSteer flips the sign, so 15 becomes -15 for a wheel that turns the other way.
            wheelCollider.steerAngle = SteerAngle * (invertSteer ? -1 : 1);
        }

        if(power)
        {
            wheelCollider.motorTorque = Torque;
        }
    }
}
