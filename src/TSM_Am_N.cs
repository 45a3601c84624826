/*
 * Maintains a persistent ranked list of ten times for the NorthAmerica manager, with the lowest
 * time in the first slot, and keeps ten UI texts in step with it. Update pulls the time and stop
 * state from the manager each frame, then ChangeScore and RewriteScore run in that order.
 * ChangeScore inserts the time once the clock has stopped and lights the star for the slot it
 * took. The manager's noStar flag clears all stars once and is then reset by this class.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class TSM_Am_N : MonoBehaviour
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
        // This is a handshake with the manager: it sets noStar, all ten stars are hidden here, and
        // the flag is cleared so the stars can light again afterwards.
        if(manager.GetComponent<NorthAmerica>().noStar == true)
        {
            sstar[0].SetActive(false); sstar[1].SetActive(false); sstar[2].SetActive(false);sstar[3].SetActive(false); sstar[4].SetActive(false);
            sstar[5].SetActive(false); sstar[6].SetActive(false); sstar[7].SetActive(false);sstar[8].SetActive(false); sstar[9].SetActive(false);
            manager.GetComponent<NorthAmerica>().noStar = false;
        }

        // Refreshed before ranking so that the comparison sees the current time and stop state.
        currentScore = manager.GetComponent<NorthAmerica>().time;
        isStoped = manager.GetComponent<NorthAmerica>().stopTime;

        // Ranking first and drawing second keeps the texts from lagging one frame behind an
        // insert.
        ChangeScore();
        RewriteScore();
    }

    /// <summary>
    /// Finds the first slot, counting from save1, whose value exceeds the time. Slots from there to
    /// save9 each move one rank down, the previous save10 value is lost, and the time fills the
    /// freed slot. Example: with slots 5, 8, 12 and so on, a time of 6 is above 5 but below 8. The
    /// values 8 through save9 move to save3 through save10, save2 becomes 6, and sstar[1] lights.
    /// </summary>
    void ChangeScore()
    {
        // The table changes only after the clock stops, so running times never appear in it.
        if(isStoped == true)
        {
            if(currentScore < PlayerPrefs.GetFloat(save1))
            {
                // The order of the copies matters: each slot is copied down before it is
                // overwritten, starting from save10. Doing it in the other order would repeat
                // save1's value all the way down.
                PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
                PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
                PlayerPrefs.SetFloat(save4, PlayerPrefs.GetFloat(save3));
                PlayerPrefs.SetFloat(save3, PlayerPrefs.GetFloat(save2));
                PlayerPrefs.SetFloat(save2, PlayerPrefs.GetFloat(save1));
                // Writing the new best time comes after the old best has moved to rank 2.
                PlayerPrefs.SetFloat(save1, currentScore);
                sstar[0].SetActive(true);
            }
            else if(currentScore>PlayerPrefs.GetFloat(save1))
            {
                // Only a time strictly greater than save1 gets here. Ties fail both tests and
                // change nothing, which keeps the same stopped time from being inserted again on
                // every later frame.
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
                        // Each deeper branch repeats the same pattern one rank lower, with one
                        // fewer copy.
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
                                                // The last rank is overwritten directly, with no
                                                // shift. A time equal to or above save10 stays out
                                                // of the table.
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
    /// Runs every frame and turns each stored value into text with two decimals, so 7.005 becomes
    /// "7.01" or "7.00" depending on float rounding. Exactly 1000 shows "unknown".
    /// </summary>
    void RewriteScore()
    {
        // The equality is exact, so only a stored value of 1000 itself shows the "unknown" label.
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
        // Rank 10 uses the same rule; no label past Nn[9] is touched.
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
