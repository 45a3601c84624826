/*
 * Keeps a ten-entry table of best times in PlayerPrefs, where a smaller time ranks higher, and
 * shows it on ten UI texts. On each frame, Update reads three values from the East_Asia component
 * on manager: its time, its stop flag and a star-reset flag. ChangeScore then inserts the time
 * into the table while stopped, and RewriteScore redraws every entry from PlayerPrefs. The ten
 * save strings are the PlayerPrefs keys for slots one to ten, with save1 holding the smallest
 * time, and sstar[k] and Nn[k] both belong to slot k+1. Nothing about the table is cached in
 * fields, so the stored prefs are its only record.
 */
using UnityEngine;
using UnityEngine.UI;

public class TSM_As_E : MonoBehaviour
{

    /// <summary>
    /// The object assigned here must carry an East_Asia component, because Update calls
    /// GetComponent&lt;East_Asia&gt;() on it every frame to read time, stopTime and noStar.
    /// </summary>
    [Header("Objects")]
    public GameObject manager;

    /// <summary>
    /// Overwritten from East_Asia.time on every frame, so a value typed into the Inspector does not
    /// last.
    /// </summary>
    [Header("Numbers")]
    public float currentScore;

    /// <summary>
    /// Copied from East_Asia.stopTime on every frame, and ChangeScore changes the table only while
    /// it is true.
    /// </summary>
    [Header ("Bools")]
    public bool isStoped;

    /// <summary>
    /// Needs at least ten entries, because RewriteScore writes Nn[0] to Nn[9]; Nn[k] shows the
    /// value stored under the key of slot k+1.
    /// </summary>
    [Header("Scores Texts")]
    public Text[] Nn;

    /// <summary>
    /// Needs at least ten entries; sstar[k] is switched on when a time lands in slot k+1 and stays
    /// on until East_Asia.noStar is next raised.
    /// </summary>
    [Header("NewScore Star")]
    public GameObject[] sstar;

    /// <summary>
    /// PlayerPrefs keys of the ten slots in rank order, set in the Inspector; the keys need to
    /// differ, since two slots sharing a key would read back each other's writes during a shift.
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
    /// Runs three steps in a fixed order each frame: handle the star reset, copy the manager's
    /// values, then update and redraw the table.
    /// </summary>
    void Update()
    {
        // The star reset runs before ChangeScore, so a star hidden here can still be lit again in
        // this same frame.
        if (manager.GetComponent<East_Asia>().noStar == true)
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
            // Clearing the flag afterwards makes each raise of noStar hide the stars once, not on
            // every following frame.
            manager.GetComponent<East_Asia>().noStar = false;
        }
        // Both values are refreshed before ChangeScore so that it compares the manager's latest
        // time and stop state.
        currentScore = manager.GetComponent<East_Asia>().time;
        isStoped = manager.GetComponent<East_Asia>().stopTime;
        // ChangeScore runs before RewriteScore, so a time inserted this frame shows up in the
        // texts in the same frame.
        ChangeScore();
        RewriteScore();
    }

    /// <summary>
    /// Walks the slots from save1 downward and goes one level deeper only while the time is
    /// strictly greater than the slot's value. It inserts the time at the first slot whose stored
    /// value is strictly greater. Example: the slots hold 10, 20, 30 and so on, and the time is 25.
    /// It passes 10 and 20 and stops at 30. Slots 3 to 9 then move down one place, 25 is written to
    /// save3, and sstar[2] is lit. A time equal to a slot's value matches neither test, so it is
    /// not stored.
    /// </summary>
    void ChangeScore()
    {
        // This is checked on every frame in which the stop flag is true, not only on the frame it
        // turns on.
        if (isStoped == true)
        {
            // A new best: all nine upper slots move down one place, and the old save10 value is
            // dropped.
            if (currentScore < PlayerPrefs.GetFloat(save1))
            {
                // The copies run from the bottom slot upward so each value is read before the slot
                // above overwrites it. In the reverse order, save1 would be copied into every
                // slot.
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
                // The star index is one less than the slot number; the same pairing holds for
                // sstar[1] through sstar[9] below.
                sstar[0].SetActive(true);
            } else
            if (currentScore > PlayerPrefs.GetFloat(save1))
            {
                // Each nested level repeats the same pattern one slot lower: shift the slots below
                // the target down one place, then write the time into the target.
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
                                                // Reached only for a time strictly between save9 and
                                                // save10. A time larger than save10 is not stored,
                                                // and nothing needs shifting because this is the
                                                // last slot.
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
    /// Redraws all ten texts from PlayerPrefs on every frame, whether or not the table changed.
    /// </summary>
    void RewriteScore()
    {

        // A stored value exactly equal to 1000 is shown as "unknown". The test is exact float
        // equality, so a value such as 999.99 is still printed. Other values use "f2", two
        // decimals (7.5 gives "7.50"), formatted with the current culture, which may use a comma
        // as the decimal separator.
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
