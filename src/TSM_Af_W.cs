/*
 * Keeps a ten-entry table of best times in PlayerPrefs, where a lower value ranks higher, and
 * shows it on screen. Each frame, Update reads the time, the stop flag and a star-reset flag from
 * the West_Africa component on the manager object. ChangeScore then places a finished time into
 * the table. RewriteScore redraws all ten labels from the stored values. The entries and the star
 * objects are matched by position: key save1, label Nn[0] and star sstar[0] all belong to the best
 * slot.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The inspector must fill Nn and sstar with at least ten elements each, because indices 0 to 9 are
/// used directly. The manager object must carry a West_Africa component. save1 to save10 are the
/// PlayerPrefs key names for slots one to ten, with save1 as the best slot.
/// </summary>
public class TSM_Af_W : MonoBehaviour {
    //Objects
    [Header("Objects")]
    public GameObject manager;
    //Numbers
    [Header("Numbers")]
    public float currentScore;
    //Bools
    [Header("Bools")]
    public bool isStoped;

    //Scores Texts
    [Header("Scores Texts")]
    public Text[] Nn;
    //New Score Star
    [Header("NewScore Star")]
    public GameObject[] sstar;
    //SaveScoreName
    [Header("SaveScoreName")]
    public string save1 = string.Empty, save2 = string.Empty, save3 = string.Empty, save4 = string.Empty, save5 = string.Empty, save6 = string.Empty, save7 = string.Empty, save8 = string.Empty, save9 = string.Empty, save10 = string.Empty;

    /// <summary>
    /// Runs every frame, so scores are inserted and labels refreshed continuously rather than once
    /// per round.
    /// </summary>
    private void Update() {
        // When the manager raises noStar, every new-score star is hidden at once, clearing the
        // marks left from an earlier round.
        if (manager.GetComponent<West_Africa>().noStar) {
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
            // Clearing the flag here makes the reset one-shot: the stars stay hidden only until
            // ChangeScore lights one again.
            manager.GetComponent<West_Africa>().noStar = false;
        }
        // The manager's time and stopTime are copied into local fields each frame, so ChangeScore
        // always compares the live value.
        currentScore = manager.GetComponent<West_Africa>().time;
        isStoped = manager.GetComponent<West_Africa>().stopTime;
        // ChangeScore runs before RewriteScore, so a time inserted this frame already appears in
        // the labels drawn in the same frame.
        ChangeScore();
        RewriteScore();
    }

    /// <summary>
    /// Walks down the table and stops at the first slot whose stored value is strictly greater than
    /// the current time. It shifts that slot and every slot below it down by one, which drops the
    /// old tenth entry, writes the time into the slot and lights that slot's star. Because this
    /// runs every frame while stopped, the strict comparisons matter. After an insert, the next
    /// frame finds the time equal to its own slot and neither branch matches, so the same time is
    /// not inserted again. A time exactly equal to any stored entry is never inserted.
    /// </summary>
    private void ChangeScore() {
        if (isStoped) {
            // A time below the current best goes into slot one, and the whole table moves down.
            if (currentScore < PlayerPrefs.GetFloat(save1))
            {
                // The copies run from the bottom up, so save10 takes save9 before save9 is
                // overwritten. Going top-down would repeat one value through all the lower slots.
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
                // The star at the same index as the slot marks where the new time landed.
                sstar[0].SetActive(true);
            }
            else if (currentScore > PlayerPrefs.GetFloat(save1))
            {
                // Worked case: if the table starts 10.5, 12.0, 1000, and so on, a time of 11.2
                // fails the check against 10.5 and passes the check against 12.0. Slots two to
                // nine then move down and 11.2 goes into slot two, giving 10.5, 11.2, 12.0, 1000,
                // with sstar[1] lit.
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
                else if (currentScore > PlayerPrefs.GetFloat(save2))
                {
                    // Each deeper level repeats the same test against the next slot, shifting one
                    // fewer entry each time.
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
                    else if (currentScore > PlayerPrefs.GetFloat(save3))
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
                        else if (currentScore > PlayerPrefs.GetFloat(save4))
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
                            else if (currentScore > PlayerPrefs.GetFloat(save5))
                            {
                                if(currentScore < PlayerPrefs.GetFloat(save6))
                                {
                                    PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                    PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                                    PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                                    PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                                    PlayerPrefs.SetFloat(save6, currentScore);
                                    sstar[5].SetActive(true);
                                }
                                else if(currentScore > PlayerPrefs.GetFloat(save6))
                                {
                                    if(currentScore < PlayerPrefs.GetFloat(save7))
                                    {
                                        PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                        PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                                        PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                                        PlayerPrefs.SetFloat(save7, currentScore);
                                        sstar[6].SetActive(true);
                                    }
                                    else if(currentScore > PlayerPrefs.GetFloat(save7))
                                    {
                                        if(currentScore < PlayerPrefs.GetFloat(save8))
                                        {
                                            PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                            PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                                            PlayerPrefs.SetFloat(save8, currentScore);
                                            sstar[7].SetActive(true);
                                        }
                                        else if(currentScore > PlayerPrefs.GetFloat(save8))
                                        {
                                            // At slot nine, only save9 moves down into save10
                                            // before the time is written.
                                            if(currentScore < PlayerPrefs.GetFloat(save9))
                                            {
                                                PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                                PlayerPrefs.SetFloat(save9, currentScore);
                                                sstar[8].SetActive(true);
                                            }
                                            else if(currentScore > PlayerPrefs.GetFloat(save9) && currentScore < PlayerPrefs.GetFloat(save10))
                                            {
                                                // The last slot is reached only if the time beats
                                                // nothing above it but is still below the stored
                                                // tenth value. Nothing is shifted here: the old
                                                // tenth entry is simply replaced.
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
    /// Rebuilds all ten labels from PlayerPrefs on every frame, so the labels always show what is
    /// stored.
    /// </summary>
    private void RewriteScore() {
        // A stored value of exactly 1000 is treated as an empty slot and shown as "unknown". Any
        // real time below 1000 can displace it, because ChangeScore uses the same ordering.
        if (PlayerPrefs.GetFloat(save1) == 1000f)
        {
            Nn[0].text = "unknown";

        }
        else
        {
            // The "f2" format rounds to two decimals, so 11.2 is shown as "11.20" and 9.456 as
            // "9.46".
            Nn[0].text = PlayerPrefs.GetFloat(save1).ToString("f2");
        }

        if (PlayerPrefs.GetFloat(save2) == 1000f)
        {
            Nn[1].text = "unknown";

        }
        else
        {
            Nn[1].text = PlayerPrefs.GetFloat(save2).ToString("f2");
        }

        if (PlayerPrefs.GetFloat(save3) == 1000f)
        {
            Nn[2].text = "unknown";

        }
        else
        {
            Nn[2].text = PlayerPrefs.GetFloat(save3).ToString("f2");
        }     
        
        if (PlayerPrefs.GetFloat(save4) == 1000f)
        {
            Nn[3].text = "unknown";

        }
        else
        {
            Nn[3].text = PlayerPrefs.GetFloat(save4).ToString("f2");
        }        
        
        if (PlayerPrefs.GetFloat(save5) == 1000f)
        {
            Nn[4].text = "unknown";

        }
        else
        {
            Nn[4].text = PlayerPrefs.GetFloat(save5).ToString("f2");
        }        
        
        if (PlayerPrefs.GetFloat(save6) == 1000f)
        {
            Nn[5].text = "unknown";

        }
        else
        {
            Nn[5].text = PlayerPrefs.GetFloat(save6).ToString("f2");
        }
        if (PlayerPrefs.GetFloat(save7) == 1000f)
        {
            Nn[6].text = "unknown";

        }
        else
        {
            Nn[6].text = PlayerPrefs.GetFloat(save7).ToString("f2");
        }        
        
        if (PlayerPrefs.GetFloat(save8) == 1000f)
        {
            Nn[7].text = "unknown";

        }
        else
        {
            Nn[7].text = PlayerPrefs.GetFloat(save8).ToString("f2");
        }        
       
        if (PlayerPrefs.GetFloat(save9) == 1000f)
        {
            Nn[8].text = "unknown";

        }
        else
        {
            Nn[8].text = PlayerPrefs.GetFloat(save9).ToString("f2");
        }        
        
        // The tenth slot follows the same rule, and it is the entry that a new insert pushes out
        // of the table.
        if (PlayerPrefs.GetFloat(save10) == 1000f)
        {
            Nn[9].text = "unknown";

        }
        else
        {
            Nn[9].text = PlayerPrefs.GetFloat(save10).ToString("f2");
        }
    }
}
