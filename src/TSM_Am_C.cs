/*
 * Keeps a ten-entry table of times for the NorthAmerica... no
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class TSM_Am_C : MonoBehaviour
{
    [Header("Objects")]
    public GameObject manager;
    [Header("Numbers")]
    public float currentScore;
    [Header("Bools")]
    public bool isStoped;
    [Header("Scores Texts")]
    public Text [] Nn;
    [Header("NewScore Star")]
    public GameObject [] sstar;
    [Header("SaveScoreName")]
    public string save1 = String.Empty;
    public string save2 = String.Empty;
    public string save3 = String.Empty;
    public string save4 = String.Empty;
    public string save5 = String.Empty;
    public string save6 = String.Empty;
    public string save7 = String.Empty;
    public string save8 = String.Empty;
    public string save9 = String.Empty;
    public string save10 = String.Empty;

    // Update is called once per frame
    void Update()
    {
        // The manager raises noStar. This block hides all ten stars and then lowers the flag, so
        // the reset happens once instead of on every frame.
        if(manager.GetComponent<CentralAmerica>().noStar == true)
        {
            sstar[0].SetActive(false); sstar[1].SetActive(false); sstar[2].SetActive(false);sstar[3].SetActive(false); sstar[4].SetActive(false);
            sstar[5].SetActive(false); sstar[6].SetActive(false); sstar[7].SetActive(false);sstar[8].SetActive(false); sstar[9].SetActive(false);
            manager.GetComponent<CentralAmerica>().noStar = false;
        }

        // Read before ChangeScore so that the insert uses this frame's time and stop state.
        currentScore = manager.GetComponent<CentralAmerica>().time;
        isStoped = manager.GetComponent<CentralAmerica>().stopTime;

        // The table update runs before the redraw, so a time placed this frame is displayed in the
        // same frame.
        ChangeScore();
        RewriteScore();
    }

    /// <summary>
    /// Walks from save1 downward to the first slot holding a larger time. It shifts that slot and
    /// every slot below it down one place, drops the old save10 value, stores the new time and
    /// lights the matching star. Example: with slots 10, 20, 30 and so on, a time of 25 passes
    /// save1 and save2 and stops at save3. The values 30 to 90 move to save4 through save10, save3
    /// becomes 25, and sstar[2] lights.
    /// </summary>
    void ChangeScore()
    {
        // Nothing is ranked while the clock is running, so a partial time never enters the table.
        if(isStoped == true)
        {
            if(currentScore < PlayerPrefs.GetFloat(save1))
            {
                // The copies run from the bottom up: save10 takes save9's value before save9 is
                // overwritten, and so on up the list. Copying from the top down would spread one
                // value into every slot.
                PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
                PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
                PlayerPrefs.SetFloat(save4, PlayerPrefs.GetFloat(save3));
                PlayerPrefs.SetFloat(save3, PlayerPrefs.GetFloat(save2));
                PlayerPrefs.SetFloat(save2, PlayerPrefs.GetFloat(save1));
                // The new time is written last, after save1's old value has already moved to
                // save2.
                PlayerPrefs.SetFloat(save1, currentScore);
                sstar[0].SetActive(true);
            }
            else if(currentScore>PlayerPrefs.GetFloat(save1))
            {
                // This branch is reached only when the time is strictly above save1. A time equal
                // to any slot matches neither test there and changes nothing. This is also why
                // later frames do nothing after an insert: the time now equals its own slot.
                if(currentScore < PlayerPrefs.GetFloat(save2))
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
                else if(currentScore>PlayerPrefs.GetFloat(save2))
                {
                    if(currentScore < PlayerPrefs.GetFloat(save3))
                    {
                        PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                        PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                        PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                        PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                        PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
                        PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
                        PlayerPrefs.SetFloat(save4, PlayerPrefs.GetFloat(save3));
                        // As in every branch, the new time takes the first slot whose stored value
                        // is above it. Everything from that slot down moves one place lower.
                        PlayerPrefs.SetFloat(save3, currentScore);
                        sstar[2].SetActive(true);
                    }
                    else if(currentScore > PlayerPrefs.GetFloat(save3))
                    {
                        if(currentScore < PlayerPrefs.GetFloat(save4))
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
                        else if(currentScore > PlayerPrefs.GetFloat(save4))
                        {
                            if(currentScore < PlayerPrefs.GetFloat(save5))
                            {
                                PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                                PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                                PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                                PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
                                PlayerPrefs.SetFloat(save5, currentScore);
                                sstar[4].SetActive(true);
                            }
                            else if(currentScore > PlayerPrefs.GetFloat(save5))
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
                                            if(currentScore < PlayerPrefs.GetFloat(save9))
                                            {
                                                PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                                PlayerPrefs.SetFloat(save9, currentScore);
                                                sstar[8].SetActive(true);
                                            }
                                            else if(currentScore > PlayerPrefs.GetFloat(save9) && currentScore < PlayerPrefs.GetFloat(save10))
                                            {
                                                // Slot 10 needs no shift, because its old value is
                                                // simply replaced and leaves the table. A time that
                                                // is not below save10 is not stored.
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
    /// Rebuilds all ten texts from PlayerPrefs every frame, with two decimals. For example, 12.3456
    /// is shown as "12.35". A slot holding exactly 1000 is shown as "unknown" instead of a number.
    /// </summary>
    void RewriteScore()
    {
        // This is an exact float comparison, so only a stored 1000 gets the label; 1000.01 still
        // prints as "1000.01".
        if(PlayerPrefs.GetFloat(save1) == 1000)
        {
            Nn[0].text = "unknown";
        }
        else
        {
            Nn[0].text = PlayerPrefs.GetFloat(save1).ToString("f2");
        }
        if(PlayerPrefs.GetFloat(save2) == 1000)
        {
            Nn[1].text = "unknown";
        }
        else
        {
            Nn[1].text = PlayerPrefs.GetFloat(save2).ToString("f2");
        }
        if(PlayerPrefs.GetFloat(save3) == 1000)
        {
            Nn[2].text = "unknown";
        }
        else
        {
            Nn[2].text = PlayerPrefs.GetFloat(save3).ToString("f2");
        }
        if(PlayerPrefs.GetFloat(save4) == 1000)
        {
            Nn[3].text = "unknown";
        }
        else
        {
            Nn[3].text = PlayerPrefs.GetFloat(save4).ToString("f2");
        }
        if(PlayerPrefs.GetFloat(save5) == 1000)
        {
            Nn[4].text = "unknown";
        }
        else
        {
            Nn[4].text = PlayerPrefs.GetFloat(save5).ToString("f2");
        }
        if(PlayerPrefs.GetFloat(save6) == 1000)
        {
            Nn[5].text = "unknown";
        }
        else
        {
            Nn[5].text = PlayerPrefs.GetFloat(save6).ToString("f2");
        }
        if(PlayerPrefs.GetFloat(save7) == 1000)
        {
            Nn[6].text = "unknown";
        }
        else
        {
            Nn[6].text = PlayerPrefs.GetFloat(save7).ToString("f2");
        }
        if(PlayerPrefs.GetFloat(save8) == 1000)
        {
            Nn[7].text = "unknown";
        }
        else
        {
            Nn[7].text = PlayerPrefs.GetFloat(save8).ToString("f2");
        }
        if(PlayerPrefs.GetFloat(save9) == 1000)
        {
            Nn[8].text = "unknown";
        }
        else
        {
            Nn[8].text = PlayerPrefs.GetFloat(save9).ToString("f2");
        }
        // The last slot follows the same rule; texts beyond Nn[9] are never written.
        if(PlayerPrefs.GetFloat(save10) == 1000)
        {
            Nn[9].text = "unknown";
        }
        else
        {
            Nn[9].text = PlayerPrefs.GetFloat(save10).ToString("f2");
        }
    }
}
