/*
 * Keeps a ten-place best-times table in PlayerPrefs for the scene driven by the Oceania_Australia
 * component on manager, where a lower time ranks higher, and shows it in ten Text labels. Each
 * frame Update hides the ten star markers if the manager has raised its noStar flag, then copies
 * the manager's time and stopTime into this component. ChangeScore places that time in the table
 * while the clock is stopped and lights the star for the slot it lands in. RewriteScore then
 * redraws all ten labels from the stored values, which persist between sessions under the ten
 * configured keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class TSM_Au_Oc : MonoBehaviour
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
    /// The star reset runs before ChangeScore, so when a reset request and a new stop arrive in the
    /// same frame, old stars are hidden first and the new star stays lit.
    /// </summary>
    private void Update()
    {
        // noStar works as a one-shot request: all ten markers are hidden and the flag is set back
        // to false, so the reset happens once rather than every frame.
        if (manager.GetComponent<Oceania_Australia>().noStar)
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
            manager.GetComponent<Oceania_Australia>().noStar = false;
        }

        // Both values are read fresh every frame, so the ranking always compares the manager's
        // current clock and stop state.
        currentScore = manager.GetComponent<Oceania_Australia>().time;
        isStoped = manager.GetComponent<Oceania_Australia>().stopTime;

        ChangeScore();
        RewriteScore();
    }

    /// <summary>
    /// Walks the ranking from slot one downward with strict &lt; and &gt;: at each slot the time is
    /// inserted if it is lower, passed on if it is higher, and dropped if it is equal. Inserting at
    /// slot k moves slots k to nine down one place, and the old slot ten value is lost.
    /// </summary>
    private void ChangeScore()
    {
        // Because this runs on every frame while the clock is stopped, the equality case prevents
        // repeats: once the time sits in slot k, the next frame finds it equal to that slot and
        // writes nothing, as long as the manager's time stays unchanged.
        if (isStoped)
        {
            // A key that was never written reads as 0 from PlayerPrefs.GetFloat, so a positive
            // time is always higher than an unwritten slot, passes it and can never be inserted
            // there.
            if (currentScore < PlayerPrefs.GetFloat(save1))
            {
                // The shift starts at slot ten and works upward so each value is read before its
                // own slot is overwritten; the reverse order would copy one value into every slot.
                PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
                PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
                PlayerPrefs.SetFloat(save4, PlayerPrefs.GetFloat(save3));
                PlayerPrefs.SetFloat(save3, PlayerPrefs.GetFloat(save2));
                PlayerPrefs.SetFloat(save2, PlayerPrefs.GetFloat(save1));
                // Example: with slots 10, 12, 15 and currentScore 9, every value moves down one
                // place and 9 becomes slot one.
                PlayerPrefs.SetFloat(save1, currentScore);
                
                // The star index is always the slot number minus one.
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
                    // Example: with save1 = 10, save2 = 12, save3 = 15 and currentScore 13, the
                    // walk passes slot one (13 > 10) and slot two (13 > 12), lands here because 13
                    // < 15, moves slots three to nine down and stores 13 in slot three, lighting
                    // sstar[2].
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
                                                // Slot ten has nothing below it, so the time simply
                                                // replaces save10 when it lies strictly between slot
                                                // nine and slot ten; a time not below save10 leaves
                                                // the table unchanged.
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
    /// Runs every frame and rewrites all ten labels straight from PlayerPrefs, so the labels follow
    /// any change to these keys without a separate refresh call.
    /// </summary>
    private void RewriteScore()
    {
        // A stored value of exactly 1000 is shown as "unknown" instead of a number; the test is
        // exact float equality, so 999.99 would still print as a time.
        if (PlayerPrefs.GetFloat(save1) == 1000f)
        {
            Nn[0].text = "unknown";
        }
        else
        {
            // "f2" gives two decimals in the current culture's format, e.g. 7 shows as 7.00 and
            // 12.3 as 12.30.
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

        // The ten blocks differ only in key and label index, so changing the table size means
        // editing ChangeScore's nesting, these blocks and both arrays together.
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
