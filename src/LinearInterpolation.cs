using UnityEngine;

public class LinearInterpolation : MonoBehaviour
{
    public Light light;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Each frame covers 0.5*deltaTime of the remaining gap, so intensity eases toward 8.
        light.intensity = Mathf.Lerp(light.intensity, 8, 0.5f * Time.deltaTime);
    }
}
