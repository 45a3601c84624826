/*
 * Shows and maintains a ten-slot best-time ranking stored in PlayerPrefs, with the lowest time in
 * the first slot. Update polls the North_Asia component on manager every frame for three things:
 * the elapsed time, whether it has stopped, and whether the new-score stars should be cleared.
 * While the stop flag is set, ChangeScore slots the time into the ranking, and RewriteScore then
 * copies all ten stored values into the Nn texts. Slot n is stored under key save{n}, displayed in
 * Nn[n-1], and marked by sstar[n-1].
 */
using UnityEngine;
using UnityEngine.UI;

public class TSM_As_N : MonoBehaviour
{

    /// <summary>
    /// Must hold a North_Asia component; every frame reads its time, stopTime and noStar fields and
    /// may write noStar back.
    /// </summary>
    [Header("Objects")]
    public GameObject manager;

    /// <summary>
    /// Holds the time copied from North_Asia on the current frame; Inspector edits are replaced on
    /// the next frame.
    /// </summary>
    [Header("Numbers")]
    public float currentScore;

    /// <summary>
    /// Mirrors North_Asia.stopTime on each frame and gates every write to the ranking.
    /// </summary>
    [Header("Bools")]
    public bool isStoped;

    /// <summary>
    /// At least ten Text entries are required; entry k shows the time stored for slot k+1.
    /// </summary>
    [Header("Scores Texts")]
    public Text[] Nn;

    /// <summary>
    /// At least ten star objects are required; star k marks that the latest insertion went into
    /// slot k+1.
    /// </summary>
    [Header("NewScore Star")]
    public GameObject[] sstar;

    /// <summary>
    /// Keys under which PlayerPrefs stores the ten ranked times, from best to worst; each slot
    /// needs its own key, or the shifting copies would collide.
    /// </summary>
    [Header("SaveScoreName")]
    public string save1 = string.Empty;
    public string save2 = string.Empty;
    public string save3 = string.Empty;
    public string save4 = string.Empty;
    public string save5 = string.Empty;
    public string save6 = string.Empty;
    public string save7 = string.Empty;
    public string save8 = string.Empty;
    public string save9 = string.Empty;
    public string save10 = string.Empty;

    /// <summary>
    /// First clears stars on request, then pulls the manager's time and stop flag, then updates and
    /// redraws the ranking; later steps depend on the earlier ones.
    /// </summary>
    void Update()
    {
        // Handled ahead of ChangeScore, so stars are hidden before any new insertion can light one
        // this frame.
        if (manager.GetComponent<North_Asia>().noStar == true)
        {
            sstar[0].SetActive(false);
            sstar[1].SetActive(false);
            sstar[2].SetActive(false);
            sstar[3].SetActive(false);
            sstar[4].SetActive(false);
            sstar[5].SetActive(false);
            sstar[6].SetActive(false);
            sstar[7].SetActive(false);
            sstar[8].SetActive(false);
            sstar[9].SetActive(false);
            // Resetting the flag here consumes the request, so the stars are hidden once per
            // raise.
            manager.GetComponent<North_Asia>().noStar = false;
        }
        // Refreshed before ChangeScore runs so the ranking compares the current time, not last
        // frame's.
        currentScore = manager.GetComponent<North_Asia>().time;
        isStoped = manager.GetComponent<North_Asia>().stopTime;
        // Redrawing after the update lets a newly inserted time appear in the texts on the same
        // frame.
        ChangeScore();
        RewriteScore();
    }

    /// <summary>
    /// Descends the slots in rank order while the time is strictly larger than each stored value,
    /// and stops at the first slot holding a larger value. That slot and everything below it move
    /// down one place, the time is written there, and the matching star is lit. Example: the slots
    /// hold 5, 8, 12 and so on, and the time is 9. It exceeds 5 and 8 but not 12, so 9 goes into
    /// save3 and sstar[2] turns on. A time equal to any visited slot stops the descent without
    /// storing anything.
    /// </summary>
    void ChangeScore()
    {
        // The whole ranking update is skipped while the manager's time is still running.
        if (isStoped == true)
        {
            // A time below save1 becomes the new first place; every other slot moves down one, and
            // the old tenth value is lost.
            if (currentScore < PlayerPrefs.GetFloat(save1))
            {
                // The copies start at the bottom so each slot is read before it is overwritten;
                // copying top-down would fill the table with the old save1 value.
                PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
                PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
                PlayerPrefs.SetFloat(save4, PlayerPrefs.GetFloat(save3));
                PlayerPrefs.SetFloat(save3, PlayerPrefs.GetFloat(save2));
                PlayerPrefs.SetFloat(save2, PlayerPrefs.GetFloat(save1));
                PlayerPrefs.SetFloat(save1, currentScore);
                sstar[0].SetActive(true);
            }
            else
            if (currentScore > PlayerPrefs.GetFloat(save1))
            {
                if (currentScore < PlayerPrefs.GetFloat(save2))
                {
                    PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                    PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                    PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                    PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                    PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
                    PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
                    PlayerPrefs.SetFloat(save4, PlayerPrefs.GetFloat(save3));
                    PlayerPrefs.SetFloat(save3, PlayerPrefs.GetFloat(save2));
                    // The same shift-then-write pattern repeats at every deeper level, with one
                    // fewer slot to move each time.
                    PlayerPrefs.SetFloat(save2, currentScore);
                    sstar[1].SetActive(true);
                }
                else
                if (currentScore > PlayerPrefs.GetFloat(save2))
                {
                    if (currentScore < PlayerPrefs.GetFloat(save3))
                    {
                        PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                        PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                        PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                        PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                        PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
                        PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
                        PlayerPrefs.SetFloat(save4, PlayerPrefs.GetFloat(save3));
                        PlayerPrefs.SetFloat(save3, currentScore);
                        sstar[2].SetActive(true);
                    }
                    else
                    if (currentScore > PlayerPrefs.GetFloat(save3))
                    {
                        if (currentScore < PlayerPrefs.GetFloat(save4))
                        {
                            PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                            PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                            PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                            PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                            PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
                            PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
                            PlayerPrefs.SetFloat(save4, currentScore);
                            sstar[3].SetActive(true);
                        }
                        else
                        if (currentScore > PlayerPrefs.GetFloat(save4))
                        {
                            if (currentScore < PlayerPrefs.GetFloat(save5))
                            {
                                PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                                PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                                PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                                PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
                                PlayerPrefs.SetFloat(save5, currentScore);
                                sstar[4].SetActive(true);
                            }
                            else
                            if (currentScore > PlayerPrefs.GetFloat(save5))
                            {
                                if (currentScore < PlayerPrefs.GetFloat(save6))
                                {
                                    PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                    PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                                    PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                                    PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                                    PlayerPrefs.SetFloat(save6, currentScore);
                                    sstar[5].SetActive(true);
                                }
                                else
                                if (currentScore > PlayerPrefs.GetFloat(save6))
                                {
                                    if (currentScore < PlayerPrefs.GetFloat(save7))
                                    {
                                        PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                        PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                                        PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                                        PlayerPrefs.SetFloat(save7, currentScore);
                                        sstar[6].SetActive(true);
                                    }
                                    else
                                    if (currentScore > PlayerPrefs.GetFloat(save7))
                                    {
                                        if (currentScore < PlayerPrefs.GetFloat(save8))
                                        {
                                            PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                            PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                                            PlayerPrefs.SetFloat(save8, currentScore);
                                            sstar[7].SetActive(true);
                                        }
                                        else
                                        if (currentScore > PlayerPrefs.GetFloat(save8))
                                        {
                                            if (currentScore < PlayerPrefs.GetFloat(save9))
                                            {
                                                PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                                PlayerPrefs.SetFloat(save9, currentScore);
                                                sstar[8].SetActive(true);
                                            }
                                            else
                                            if (currentScore > PlayerPrefs.GetFloat(save9) && currentScore < PlayerPrefs.GetFloat(save10))
                                            {
                                                // Only a time strictly between save9 and save10
                                                // reaches this point, and it replaces the tenth
                                                // entry directly; a time above save10 is left out of
                                                // the ranking.
                                                PlayerPrefs.SetFloat(save10, currentScore);
                                                sstar[9].SetActive(true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds all ten texts from PlayerPrefs on every frame rather than only after a change.
    /// </summary>
    void RewriteScore()
    {

        // An exact stored 1000 is displayed as "unknown". Other values are printed with "f2", two
        // decimal places (12 gives "12.00"), using the current culture's decimal separator.
        if (PlayerPrefs.GetFloat(save1) == 1000)
        {
            Nn[0].text = "unknown";
        }
        else Nn[0].text = PlayerPrefs.GetFloat(save1).ToString("f2");

        if (PlayerPrefs.GetFloat(save2) == 1000)
        {
            Nn[1].text = "unknown";
        }
        else Nn[1].text = PlayerPrefs.GetFloat(save2).ToString("f2");

        if (PlayerPrefs.GetFloat(save3) == 1000)
        {
            Nn[2].text = "unknown";
        }
        else Nn[2].text = PlayerPrefs.GetFloat(save3).ToString("f2");

        if (PlayerPrefs.GetFloat(save4) == 1000)
        {
            Nn[3].text = "unknown";
        }
        else Nn[3].text = PlayerPrefs.GetFloat(save4).ToString("f2");

        if (PlayerPrefs.GetFloat(save5) == 1000)
        {
            Nn[4].text = "unknown";
        }
        else Nn[4].text = PlayerPrefs.GetFloat(save5).ToString("f2");

        if (PlayerPrefs.GetFloat(save6) == 1000)
        {
            Nn[5].text = "unknown";
        }
        else Nn[5].text = PlayerPrefs.GetFloat(save6).ToString("f2");

        if (PlayerPrefs.GetFloat(save7) == 1000)
        {
            Nn[6].text = "unknown";
        }
        else Nn[6].text = PlayerPrefs.GetFloat(save7).ToString("f2");

        if (PlayerPrefs.GetFloat(save8) == 1000)
        {
            Nn[7].text = "unknown";
        }
        else Nn[7].text = PlayerPrefs.GetFloat(save8).ToString("f2");

        if (PlayerPrefs.GetFloat(save9) == 1000)
        {
            Nn[8].text = "unknown";
        }
        else Nn[8].text = PlayerPrefs.GetFloat(save9).ToString("f2");

        if (PlayerPrefs.GetFloat(save10) == 1000)
        {
            Nn[9].text = "unknown";
        }
        else Nn[9].text = PlayerPrefs.GetFloat(save10).ToString("f2");
    }
}
