/*
 * Switches the planet between dragging and automatic rotation. A mouse press on the visible main
 * menu starts a 2.5 second countdown, and DragMyPlanet stays enabled until the countdown runs out.
 */
using UnityEngine;

public class Rotation_Controller : MonoBehaviour
{
    public float timeTillSpin;
    public GameObject mainMenu;
    public GameObject ProtectionImage;

    // Update is called once per frame
    void Update()
    {
        if (mainMenu.activeInHierarchy == true && ProtectionImage.activeInHierarchy == false)
        {
            if (Input.GetMouseButton(0) == true)
            {
                // Holding the button resets the timer every frame. After release it counts down,
                // so rotation resumes about 2.5 seconds later.
                timeTillSpin = 2.5f;
            }
        }
        else
        {
            // A hidden menu or a visible ProtectionImage forces the timer to 0, so EarthRotation
            // runs.
            timeTillSpin = 0;
        }
        


        if (timeTillSpin > 0)
        {
            timeTillSpin-= Time.deltaTime;
        }
        if (timeTillSpin <= 0)
        {
            gameObject.GetComponent<DragMyPlanet>().enabled = false;
            gameObject.GetComponent<EarthRotation>().enabled = true;
        }
        if (timeTillSpin > 0)
        {
            gameObject.GetComponent<EarthRotation>().enabled = false;
            gameObject.GetComponent<DragMyPlanet>().enabled = true;
        }
    }
}
