/*
 * Does the same top-ten time table as TSM_Af_E, but takes its values from a South_Africa component
 * on manager. Each frame Update reads time, stopTime and noStar, ChangeScore inserts the time into
 * the ten PlayerPrefs slots named save1 to save10 once the clock is stopped, and RewriteScore puts
 * every slot into the Nn texts. A smaller time ranks higher, so save1 holds the best. The sstar
 * entry matching the slot a new time reached is turned on until noStar asks for all stars to be
 * cleared.
 */
using UnityEngine;
using UnityEngine.UI;

public class TSM_Af_S : MonoBehaviour
{
    [Header("Objects")]
    public GameObject manager;

    [Header("Numbers")]
    public float currentScore;

    [Header("Bools")]
    public bool isStoped;

    [Header("Scores Texts")]
    public Text[ ] Nn;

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

    void Update()
    {
        // Consumed once: all ten stars are hidden and the flag on South_Africa is reset to false,
        // so later stars survive.
        if (manager.GetComponent<South_Africa>().noStar)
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
            manager.GetComponent<South_Africa>().noStar = false;
        }

        // These are read first so that ChangeScore compares against the current frame's time and
        // stop state.
        currentScore = manager.GetComponent<South_Africa>().time;
        isStoped = manager.GetComponent<South_Africa>().stopTime;
        // The insert happens before the redraw, so the texts show the new ranking at once.
        ChangeScore();
        RewriteScore();
    }

    /// <summary>
    /// Descends the ranking until it finds a stored time larger than currentScore, moves that slot
    /// and the ones after it down by one, and writes currentScore in its place. Example: with 10,
    /// 20, 30, 40 … stored, a time of 35 passes 10, 20 and 30, stops at 40, goes into save4, and
    /// lights sstar[3].
    /// </summary>
    void ChangeScore() //Do pontuação para PlayerPrefs
    {
        // While stopped, this runs every frame. After the first insert the stored copy equals
        // currentScore, neither comparison holds, and the table stays put.
        if (isStoped)
        {
            if (currentScore < PlayerPrefs.GetFloat(save1))
            {
                // The bottom-up order (slot 9 into slot 10, then 8 into 9 …) keeps each value
                // intact until it has been moved.
                PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
                PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
                PlayerPrefs.SetFloat(save4, PlayerPrefs.GetFloat(save3));
                PlayerPrefs.SetFloat(save3, PlayerPrefs.GetFloat(save2));
                PlayerPrefs.SetFloat(save2, PlayerPrefs.GetFloat(save1));
                // Slot 1 is overwritten last, after its previous value has moved to save2.
                PlayerPrefs.SetFloat(save1, currentScore);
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
                                            else if ((currentScore > PlayerPrefs.GetFloat(save9)) && (currentScore < PlayerPrefs.GetFloat(save10)))
                                            {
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
    /// Refreshes all ten texts from PlayerPrefs on every frame, whether or not anything changed.
    /// </summary>
    void RewriteScore()
    {
        // A stored value of exactly 1000 shows as "unknown"; other values use the "f2" format, so
        // 7.5 shows as "7.50".
        if (PlayerPrefs.GetFloat(save1) == 1000f)
        {
            Nn[0].text = "unknown";
        }
        else
        {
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

        // The final slot uses the same rule and writes to Nn[9].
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
