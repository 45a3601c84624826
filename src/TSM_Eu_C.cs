/*
 * Keeps a ten-entry table of best (lowest) times for the Central_Europe manager in PlayerPrefs and
 * shows it in UI texts. Each frame Update copies the manager's time and stopTime. While stopped,
 * ChangeScore inserts the time into the ascending list of ten keyed floats, moves the lower
 * entries down one rank, drops the tenth, and lights the star for the new rank. RewriteScore then
 * redraws all ten texts from PlayerPrefs. The manager's noStar flag is a one-shot request: Update
 * hides every star and clears the flag before the score is read.
 */
using UnityEngine;
using UnityEngine.UI;

public class TSM_Eu_C : MonoBehaviour
{
    [Header("Objects")]
    // Находим игровые объекты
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
    /// Order matters here. Stars are cleared before the score is read, so a reset cannot hide a
    /// star lit in the same frame. The table is written before RewriteScore reads it, so the texts
    /// show a new rank at once.
    /// </summary>
    private void Update()
    {
        // The manager raises noStar to request a reset; all ten stars are hidden, whichever one
        // the last insertion lit.
        if (manager.GetComponent<Central_Europe>().noStar)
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

            // Clearing the flag makes the reset happen once; if it stayed true, every star lit
            // afterwards would be hidden again on the next frame.
            manager.GetComponent<Central_Europe>().noStar = false;
        }

        // Read fresh every frame, so a time that changes while stopTime stays true can be inserted
        // again at another rank.
        currentScore = manager.GetComponent<Central_Europe>().time;
        isStoped = manager.GetComponent<Central_Europe>().stopTime;
        ChangeScore();
        RewriteScore();
    }

    /// <summary>
    /// Walks the ranks from one to ten with strict comparisons and inserts at the first rank whose
    /// stored value is larger than currentScore. It runs every frame while stopped, so it depends
    /// on equality to stop: after an insertion at rank k the stored value equals currentScore, and
    /// no branch matches on the next frame. For the same reason, a time equal to an existing entry
    /// is never inserted, and a time above every entry is not kept.
    /// </summary>
    private void ChangeScore()
    {
        // GetFloat returns 0 for a key that was never written, so a positive time passes no check
        // until the keys hold larger values.
        if (isStoped)
        {
            // Example: ranks hold 10, 20, 30 … 100 and currentScore is 25. The checks pass 10 and
            // 20 and stop at 30. Rank three takes 25, the old values 30 through 90 each move down
            // one rank, and 100 is dropped.
            if (currentScore < PlayerPrefs.GetFloat(save1))
            {
                // Shifts run from the bottom up, so each value is read before its key is
                // overwritten; in top-down order the rank-one value would be copied into every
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

                // Only the star for the inserted rank is lit; any star lit earlier stays on until
                // noStar clears it.
                sstar[0].SetActive(true);
            }
            else if (currentScore > PlayerPrefs.GetFloat(save1))
            {
                // Reached only when currentScore is above rank one. Each deeper level repeats the
                // same pattern one rank lower, with one fewer shift.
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
                    // Example: with 10 and 20 in ranks one and two, a time of 25 passes both and
                    // is tested against rank three here.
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
                                            // Rank nine's value moves to rank ten, and the old
                                            // rank-ten value is lost.
                                            if (currentScore < PlayerPrefs.GetFloat(save9))
                                            {
                                                PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                                PlayerPrefs.SetFloat(save9, currentScore);

                                                sstar[8].SetActive(true);
                                            }
                                            else if (currentScore > PlayerPrefs.GetFloat(save9) && currentScore < PlayerPrefs.GetFloat(save10))
                                            {
                                                // Rank ten has no deeper level, so it checks both
                                                // bounds. A time of 120 against a tenth entry of 100
                                                // leaves the table and the stars unchanged.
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
    /// Redraws all ten texts every frame directly from PlayerPrefs, so a change written to these
    /// keys anywhere appears on the next frame.
    /// </summary>
    private void RewriteScore()
    {
        // A stored value of exactly 1000 is shown as "unknown" instead of a number. The float
        // comparison is exact, so 1000.5 would still print as a number.
        if (PlayerPrefs.GetFloat(save1) == 1000)
        {
            Nn[0].text = "unknown";
        }
        else
        {
            // "f2" fixes two decimals, so a stored 7.5 is shown as "7.50".
            Nn[0].text = PlayerPrefs.GetFloat(save1).ToString("f2");
        }
        //==========================================================
        if (PlayerPrefs.GetFloat(save2) == 1000)
        {
            Nn[1].text = "unknown";
        }
        else
        {
            Nn[1].text = PlayerPrefs.GetFloat(save2).ToString("f2");
        }
        //==========================================================
        if (PlayerPrefs.GetFloat(save3) == 1000)
        {
            Nn[2].text = "unknown";
        }
        else
        {
            Nn[2].text = PlayerPrefs.GetFloat(save3).ToString("f2");
        }
        //==========================================================
        if (PlayerPrefs.GetFloat(save4) == 1000)
        {
            Nn[3].text = "unknown";
        }
        else
        {
            Nn[3].text = PlayerPrefs.GetFloat(save4).ToString("f2");
        }
        //==========================================================
        if (PlayerPrefs.GetFloat(save5) == 1000)
        {
            Nn[4].text = "unknown";
        }
        else
        {
            Nn[4].text = PlayerPrefs.GetFloat(save5).ToString("f2");
        }
        //==========================================================
        if (PlayerPrefs.GetFloat(save6) == 1000)
        {
            Nn[5].text = "unknown";
        }
        else
        {
            Nn[5].text = PlayerPrefs.GetFloat(save6).ToString("f2");
        }
        //==========================================================
        if (PlayerPrefs.GetFloat(save7) == 1000)
        {
            Nn[6].text = "unknown";
        }
        else
        {
            Nn[6].text = PlayerPrefs.GetFloat(save7).ToString("f2");
        }
        //==========================================================
        if (PlayerPrefs.GetFloat(save8) == 1000)
        {
            Nn[7].text = "unknown";
        }
        else
        {
            Nn[7].text = PlayerPrefs.GetFloat(save8).ToString("f2");
        }
        //==========================================================
        if (PlayerPrefs.GetFloat(save9) == 1000)
        {
            Nn[8].text = "unknown";
        }
        else
        {
            Nn[8].text = PlayerPrefs.GetFloat(save9).ToString("f2");
        }
        //==========================================================
        if (PlayerPrefs.GetFloat(save10) == 1000)
        {
            Nn[9].text = "unknown";
        }
        else
        {
            // Rank ten follows the same rule; each text index is one less than its key's number.
            Nn[9].text = PlayerPrefs.GetFloat(save10).ToString("f2");
        }
    }
}
