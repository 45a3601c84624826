using UnityEngine;

/// <summary>
/// Turns the planet about its vertical axis with the mouse while the left button is held.
/// </summary>
public class DragMyPlanet : MonoBehaviour
{
    public float speed;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButton(0))
        {
            transform.Rotate(0, Input.GetAxis("Mouse X") * speed, 0);
        }
    }
}
