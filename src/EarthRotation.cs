using UnityEngine;

/// <summary>
/// Spins the planet about its vertical axis while Rotation_Controller keeps this enabled.
/// </summary>
public class EarthRotation : MonoBehaviour
{
    // Degrees per second.
    public float speed;

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(0, speed * Time.deltaTime, 0);
    }
}
