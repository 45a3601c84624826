/*
 * Ranks finishing times for the scene run by the Regions_Australia component on manager, keeping
 * ten places in PlayerPrefs where a smaller time is better, and displays them in ten Text labels.
 * Every frame Update first honours the manager's noStar request by hiding all star markers, then
 * copies the manager's time and stopTime. ChangeScore slots the time into the table while the
 * clock is stopped and lights the matching star. RewriteScore then redraws every label from
 * PlayerPrefs, so the table survives between sessions under the ten configured keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class TSM_Au_R : MonoBehaviour
{
    [Header("Objects")]
    public GameObject manager;
    [Header("Numbers")]
    public float currentScore;
    [Header("Bools")]
    public bool isStoped;

    [Header("Scores Texts")]
    public Text[] Nn;

    [Header("NewScore Star")]
    public GameObject[] sstar;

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
    /// Clearing stars before ranking means a reset request raised in the same frame as a new stop
    /// cannot hide the star that ChangeScore lights.
    /// </summary>
    private void Update()
    {
        // The flag is consumed here: markers are hidden once and noStar is cleared so the hiding
        // does not repeat on later frames.
        if (manager.GetComponent<Regions_Australia>().noStar)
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
            manager.GetComponent<Regions_Australia>().noStar = false;
        }

        // Pulled from the manager every frame rather than cached, so a restarted clock is seen at
        // once.
        currentScore = manager.GetComponent<Regions_Australia>().time;
        isStoped = manager.GetComponent<Regions_Australia>().stopTime;

        ChangeScore();
        RewriteScore();
    }

    /// <summary>
    /// Descends through the slots with strict comparisons; a lower time is inserted at the current
    /// slot, a higher one moves on, and an equal one ends the walk with no change. An insert at
    /// slot k moves slots k to nine down one place and drops whatever was in slot ten.
    /// </summary>
    private void ChangeScore()
    {
        // The equal-value stop is what keeps a stopped clock from being ranked again each frame:
        // after the time is stored at slot k, later frames compare equal there and write nothing
        // while the manager's time is unchanged.
        if (isStoped)
        {
            // PlayerPrefs.GetFloat yields 0 for an unwritten key, so a positive time compares
            // higher than any empty slot and is never placed into one.
            if (currentScore < PlayerPrefs.GetFloat(save1))
            {
                // Values are moved from the bottom slot upward so that no slot is overwritten
                // before its old value has been copied down.
                PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
                PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
                PlayerPrefs.SetFloat(save4, PlayerPrefs.GetFloat(save3));
                PlayerPrefs.SetFloat(save3, PlayerPrefs.GetFloat(save2));
                PlayerPrefs.SetFloat(save2, PlayerPrefs.GetFloat(save1));
                // Example: slots 20, 25, 30 and a time of 18 give 18, 20, 25, 30 after the shift.
                PlayerPrefs.SetFloat(save1, currentScore);
                
                // The star lit always has the index of the filled slot minus one.
                sstar[0].SetActive(true);
            }
            else if (currentScore > PlayerPrefs.GetFloat(save1))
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
                    PlayerPrefs.SetFloat(save2, currentScore);

                    sstar[1].SetActive(true);
                }
                else if (currentScore > PlayerPrefs.GetFloat(save2))
                {
                    // Example: with save1 = 20, save2 = 25, save3 = 30 and a time of 27, slots one
                    // and two are passed (27 > 20, 27 > 25), 27 < 30 lands here, slots three to
                    // nine move down and sstar[2] lights.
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
                                if (currentScore < PlayerPrefs.GetFloat(save6))
                                {
                                    PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                    PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                                    PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                                    PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                                    PlayerPrefs.SetFloat(save6, currentScore);

                                    sstar[5].SetActive(true);
                                }
                                else if (currentScore > PlayerPrefs.GetFloat(save6))
                                {
                                    if (currentScore < PlayerPrefs.GetFloat(save7))
                                    {
                                        PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                        PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                                        PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                                        PlayerPrefs.SetFloat(save7, currentScore);
                                        
                                        sstar[6].SetActive(true);
                                    }
                                    else if (currentScore > PlayerPrefs.GetFloat(save7))
                                    {
                                        if (currentScore < PlayerPrefs.GetFloat(save8))
                                        {
                                            PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                            PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                                            PlayerPrefs.SetFloat(save8, currentScore);
                                            
                                            sstar[7].SetActive(true);
                                        }
                                        else if (currentScore > PlayerPrefs.GetFloat(save8))
                                        {
                                            if (currentScore < PlayerPrefs.GetFloat(save9))
                                            {
                                                PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                                PlayerPrefs.SetFloat(save9, currentScore);
                                                
                                                sstar[8].SetActive(true);
                                            }
                                            else if (currentScore > PlayerPrefs.GetFloat(save9) && currentScore < PlayerPrefs.GetFloat(save10))
                                            {
                                                // With no slot below, the time overwrites save10
                                                // only when it is strictly between save9 and save10;
                                                // otherwise the table stays as it is.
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
    /// Redraws every label from PlayerPrefs on each frame, so displayed times always match the
    /// stored keys.
    /// </summary>
    private void RewriteScore()
    {
        // Exactly 1000 is displayed as "unknown" rather than a time; any other value, however
        // close, prints as a number.
        if (PlayerPrefs.GetFloat(save1) == 1000f)
        {
            Nn[0].text = "unknown";
        }
        else
        {
            // Formats with two decimals in the current culture, e.g. 25 becomes 25.00.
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

        // Each block handles one key and one label the same way, so resizing the table requires
        // matching edits to these blocks, ChangeScore and both arrays.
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
