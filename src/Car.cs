/*
 * Drives a car by writing a steer angle and torque into each child Wheel every frame. The player's
 * car scales the shared input axes, and an AI car uses random values. Wheels pass these to their
 * colliders in physics steps.
 */
using System;
using UnityEngine;

public partial class Car : MonoBehaviour
{
    public float motorTorque = 1500f;
    public float maxSteer = 20f;
    public Transform centerOfGravity;
    public bool IsAI { get; set; }
    public float Steer { get; set; }
    public float Throtle { get; set; }
    private Wheel[] wheels;
    private Rigidbody _rigidbody;

    private void Start() 
    {
        wheels = this.GetComponentsInChildren<Wheel>();
        _rigidbody = this.GetComponent<Rigidbody>();

        // Moves the rigidbody's centre of mass to the marker's local position, so centerOfGravity
        // must be assigned.
        _rigidbody.centerOfMass = centerOfGravity.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        Steer = GameManager.Instance.InputManager.SteerInput;
        Throtle = GameManager.Instance.InputManager.ThrotleInput;
        if(!IsAI)
        {
            foreach (var wheel in wheels)
            {
                wheel.SteerAngle = Steer * maxSteer;
                wheel.Torque = Throtle * motorTorque;
            }
        }
        else if(IsAI)
        {
            foreach (var wheel in wheels)
            {
                // Each wheel gets its own random draw every frame, so AI wheels can steer and push
                // against each other.
                wheel.SteerAngle = UnityEngine.Random.Range(-maxSteer, maxSteer);
                wheel.Torque = UnityEngine.Random.Range(-motorTorque,motorTorque);
            }
        }

    }
}
