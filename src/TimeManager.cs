using UnityEngine;

public class TimeManager : MonoBehaviour
{
    public float slowDownFactor = 0.05f;
    public float slowDownLenght = 10f;
    float fixedStep;

    void Awake() { fixedStep = Time.fixedDeltaTime; }

    void Update()
    {
        // Unscaled time keeps recovery speed independent of the slowdown; from 0.05 it takes about
        // 9.5 real seconds to reach 1.
        Time.timeScale += (1f / slowDownLenght) * Time.unscaledDeltaTime;
        Time.timeScale = Mathf.Clamp(Time.timeScale, 0f, 1f);
        // The physics step grows back with the time scale, up to the step it had before.
        Time.fixedDeltaTime = Mathf.Clamp(Time.timeScale * 0.025f, 0f, fixedStep);
    }

    public void BulletTime()
    {
        Time.timeScale = slowDownFactor;
        // Shrinks the physics step with time scale so slow motion stays smooth.
        Time.fixedDeltaTime = Time.timeScale * 0.025f;
    }
}
