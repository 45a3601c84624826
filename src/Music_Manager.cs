using UnityEngine;

public class Music_Manager : MonoBehaviour
{
    public AudioSource planetSpinning;
    // Start is called before the first frame update
    void Start()
    {
        // Plays once when the scene starts. Looping is up to the AudioSource settings.
        planetSpinning.Play();
    }
}
