using UnityEngine;

public class TocSa : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // This moves one unit along the object's local forward axis every frame, with no deltaTime
        // scaling. At 60 fps that is 60 units per second, so the speed changes with frame rate.
        transform.Translate(0, 0,1);
    }
}
