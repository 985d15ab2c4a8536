// Stands in for the Unity engine with only what src/ uses: no physics, no drawing.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Quaternion
    {
        public Vector3 eulerAngles;
    }

    public class GameObject
    {
        internal List<Component> components = new();
        public Transform transform => (Transform)components[0];

        public GameObject() => AddComponent<Transform>();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>() =>
            gameObject.components.OfType<T>().Concat(transform.children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
    }

    public class MonoBehaviour : Component { }

    public class MeshFilter : Component { }

    public class Rigidbody : Component
    {
        public Vector3 centerOfMass;
    }

    public class Transform : Component
    {
        public List<Transform> children = new();
        /// <summary>
        /// Here position and localPosition are separate fields, so setting one leaves the other
        /// unchanged, unlike Unity, where each follows from the other and the parent.
        /// </summary>
        public Vector3 position, localPosition, eulerAngles;
        public Quaternion rotation { get => new() { eulerAngles = eulerAngles }; set => eulerAngles = value.eulerAngles; }

        public void LookAt(Transform target)
        {
            var to = (target?.position ?? Vector3.Zero) - position;
            eulerAngles = new Vector3(MathF.Atan2(-to.Y, MathF.Sqrt(to.X * to.X + to.Z * to.Z)), MathF.Atan2(to.X, to.Z), 0) * (180 / MathF.PI);
        }
    }

    public class WheelCollider : Component
    {
        public float steerAngle, motorTorque;

        public void GetWorldPose(out Vector3 pos, out Quaternion quat)
        {
            pos = transform.position;
            quat = new() { eulerAngles = transform.eulerAngles + new Vector3(0, steerAngle, 0) };
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float unscaledDeltaTime = 1f / 60;
        /// <summary>
        /// The unscaled frame time is fixed at a sixtieth of a second here, unlike Unity, which
        /// measures it each frame.
        /// </summary>
        public static float deltaTime => unscaledDeltaTime * timeScale;
    }

    public enum KeyCode { Q }

    public static class Input
    {
        public static Dictionary<string, float> axes = new();
        public static HashSet<KeyCode> keysDown = new();
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }

    public static class Random
    {
        public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
    }
}
