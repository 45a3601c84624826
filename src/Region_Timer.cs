using UnityEngine;

/// <summary>
/// The run clock of one region, on that region's object. Opening the region starts a new run;
/// the level's play ends it by setting stopTime, and the clock then stands.
/// </summary>
public class Region_Timer : MonoBehaviour
{
    [Header("Numbers")]
    public float time;

    [Header("Bools")]
    public bool stopTime;
    // A one-shot request that the scoreboard hide the last run's new-score stars; the scoreboard
    // clears it.
    public bool noStar;

    void OnEnable()
    {
        time = 0;
        stopTime = false;
        noStar = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (stopTime == false)
        {
            time += Time.deltaTime;
        }
    }
}
