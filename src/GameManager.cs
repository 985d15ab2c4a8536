/*
 * Awake stores this object as the global Instance and finds the input and time managers among its
 * children. Update then triggers bullet time whenever the slow-time key is pressed.
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
    public static GameManager Instance { get; private set; }
    public InputManager InputManager { get; private set; }
    public TimeManager TimeManager { get; private set; }

    private void Awake() 
    {
        Instance = this;
        this.InputManager = this.GetComponentInChildren<InputManager>();
        this.TimeManager = this.GetComponentInChildren<TimeManager>();
    }

    private void Update()
    {
        if(InputManager.SlowTimeInput)
        {
            TimeManager.BulletTime();
        }
    }
}
