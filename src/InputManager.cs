/*
 * Samples the configured axes and the slow-time key each frame into properties that other
 * components read.
 */
using UnityEngine;

public partial class InputManager : MonoBehaviour
{
    public string inputSteerAxis = "Horizontal";
    public string inputThrotleAxis = "Vertical";
    public KeyCode slowTime = KeyCode.Q;
    public float SteerInput { get; private set; }
    public float ThrotleInput { get; private set; }
    public bool SlowTimeInput { get; private set; }

    // Update is called once per frame
    void Update()
    {
        SteerInput = Input.GetAxis(inputSteerAxis);
        ThrotleInput = Input.GetAxis(inputThrotleAxis);
        // GetKeyDown is true only on the frame of the press, so bullet time fires once per press.
        SlowTimeInput = Input.GetKeyDown(slowTime);
    }
}
