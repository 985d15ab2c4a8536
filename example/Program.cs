// Does the editor's part: lays out a scene, sends the scripts their messages, feeds them the lines
// "steer throttle [q]" from standard input, one frame each, and prints what they set.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Builds a bare object whose Transform is its first component, then hooks it under the parent so
// that GetComponentsInChildren on the parent reaches it.
GameObject Place(GameObject parent, Vector3 position = default)
{
    var placed = new GameObject();
    // Both fields get the same value because every parent here sits at the origin, so a child's
    // offset is also its world position.
    placed.transform.position = placed.transform.localPosition = position;
    parent?.transform.children.Add(placed.transform);
    return placed;
}

Car PlaceCar(bool isAI)
{
    var body = Place(null);
    var car = body.AddComponent<Car>();
    car.IsAI = isAI;
    body.AddComponent<Rigidbody>();
    car.centerOfGravity = Place(body, new(0, -0.5f, 0)).transform;
    // Wheels sit one unit to each side and 1.5 ahead or behind; for example, (-1, 1.5) is
    // front-left and becomes a steering, powered wheel, while both z = -1.5 wheels do neither.
    foreach (var (x, z) in new[] { (-1, 1.5f), (1, 1.5f), (-1, -1.5f), (1, -1.5f) })
    {
        var wheelObject = Place(body, new(x, 0, z));
        var wheel = wheelObject.AddComponent<Wheel>();
        wheel.steer = wheel.power = z > 0;
        wheelObject.AddComponent<WheelCollider>();
        Place(wheelObject).AddComponent<MeshFilter>();
    }
    return car;
}

var manager = Place(null);
manager.AddComponent<GameManager>();
Place(manager).AddComponent<InputManager>();
Place(manager).AddComponent<TimeManager>();
var player = PlaceCar(false);
var ai = PlaceCar(true);
var camera = Place(null).AddComponent<CameraControler>();
camera.target = player.transform;
camera.offset = new(0, 3, -6);
camera.eulerRotation = new(20, 0, 0);
var marker = Place(null, new(10, 0, 10)).AddComponent<LookAt>();
marker.target = player.transform;

// Scripts are gathered once, depth-first, so messages always reach them in this order: managers,
// player car then its wheels, AI car, camera, marker.
var scripts = new Component[] { manager.transform, player, ai, camera, marker }.SelectMany(c => c.GetComponentsInChildren<MonoBehaviour>()).ToArray();
// Calls the parameterless method of that name, private included, on each script; scripts without
// one are skipped through the null check.
void Send(string message)
{
    foreach (var script in scripts)
        script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
}

// Every script gets Awake before any gets Start.
Send("Awake");
Send("Start");
// The first matches depth-first are the front-left wheel's collider and its mesh child.
var playerWheel = player.GetComponentInChildren<WheelCollider>();
var playerMesh = player.GetComponentInChildren<MeshFilter>().transform;
var aiWheel = ai.GetComponentInChildren<WheelCollider>();
for (string line; (line = Console.ReadLine()) != null;)
{
    // A line like "0.5 1 q" steers 0.5, throttles 1 and presses Q; fewer than two fields makes
    // indexing throw.
    var input = line.Split(' ');
    Input.axes["Horizontal"] = float.Parse(input[0]);
    Input.axes["Vertical"] = float.Parse(input[1]);
    // The key set is replaced each line, so Q counts as pressed only on that frame.
    Input.keysDown = input.Contains("q") ? [KeyCode.Q] : [];
    Send("Update");
    Send("FixedUpdate");
    Console.WriteLine($"time {Time.timeScale:F3} {Time.fixedDeltaTime:F4} steer {playerWheel.steerAngle} torque {playerWheel.motorTorque} wheel {playerMesh.eulerAngles.Y} ai {aiWheel.steerAngle:F1} {aiWheel.motorTorque:F0} camera {camera.transform.position:F2} {camera.transform.eulerAngles:F0} marker {marker.transform.eulerAngles.Y:F0}");
}
