/*
 * Maintains a ten-slot PlayerPrefs table of lowest times for the East_Europe manager and mirrors
 * it into UI texts. Every frame Update takes the manager's time and stopTime. When stopped,
 * ChangeScore places the time at the first rank holding a larger value, shifts the later ranks
 * down, discards the old tenth, and turns on that rank's star. RewriteScore then refreshes all ten
 * texts. A raised noStar on the manager hides every star once and is reset here before scoring
 * runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class TSM_Eu_E : MonoBehaviour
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
    /// Reset first, then read, insert and redraw. This way a reset never undoes a star lit in the
    /// same frame, and the texts already reflect an insertion made earlier in this frame.
    /// </summary>
    private void Update()
    {
        // When the manager sets noStar, all ten stars go dark, regardless of which one was lit
        // last.
        if (manager.GetComponent<East_Europe>().noStar)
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

            // Resetting the flag here keeps the hide from repeating; otherwise any star turned on
            // later would be switched off again one frame after.
            manager.GetComponent<East_Europe>().noStar = false;
        }

        // Taken anew each frame; if time moves while stopTime is still true, the new value can be
        // inserted as a further entry.
        currentScore = manager.GetComponent<East_Europe>().time;
        isStoped = manager.GetComponent<East_Europe>().stopTime;
        ChangeScore();
        RewriteScore();
    }

    /// <summary>
    /// Compares currentScore against ranks one to ten in turn, using strict &lt; and &gt;, and
    /// inserts at the first rank whose value exceeds it. Because the method repeats every frame
    /// while stopped, equality is what ends it: once inserted at rank k, the stored value equals
    /// currentScore and neither branch fires next frame. Ties with existing values are therefore
    /// never added, and a time worse than every stored value is ignored.
    /// </summary>
    private void ChangeScore()
    {
        // Keys that were never set read as 0, so no positive time can pass the comparisons until
        // the stored values are larger.
        if (isStoped)
        {
            // Example: the slots hold 5, 15, 25 … 95 and currentScore is 18. It passes 5 and 15
            // and stops at 25. Slot three becomes 18, the old 25 through 85 move down one slot,
            // and 95 falls off.
            if (currentScore < PlayerPrefs.GetFloat(save1))
            {
                // Copies go from rank nine into ten first and work upward, so no value is
                // overwritten before it is moved; reversing the order would spread rank one's
                // value down every slot.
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

                // Only this rank's star turns on; stars lit by earlier insertions remain until
                // noStar hides them.
                sstar[0].SetActive(true);
            }
            else if (currentScore > PlayerPrefs.GetFloat(save1))
            {
                // Reached only when currentScore exceeds rank one; each nested level below applies
                // the same test one rank further down, with one shift fewer.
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
                    // Example: with 5 and 15 in the first two ranks, a time of 18 passes both and
                    // is compared with rank three here.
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
                                            // Rank nine's old value drops to rank ten, and rank
                                            // ten's old value is discarded.
                                            if (currentScore < PlayerPrefs.GetFloat(save9))
                                            {
                                                PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                                PlayerPrefs.SetFloat(save9, currentScore);

                                                sstar[8].SetActive(true);
                                            }
                                            else if (currentScore > PlayerPrefs.GetFloat(save9) && currentScore < PlayerPrefs.GetFloat(save10))
                                            {
                                                // The last rank has nothing below it, so both bounds
                                                // are checked. A time of 110 against a tenth value
                                                // of 95 changes nothing.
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
    /// Refreshes every text each frame by reading PlayerPrefs directly, so writes to these keys
    /// from anywhere show on the following frame.
    /// </summary>
    private void RewriteScore()
    {
        // Exactly 1000 displays as "unknown"; since the float test is exact, a value such as 999.9
        // still prints as a number.
        if (PlayerPrefs.GetFloat(save1) == 1000)
        {
            Nn[0].text = "unknown";
        }
        else
        {
            // Formatted with two decimals, so a stored 3.25 is shown as "3.25" and 4 is shown as
            // "4.00".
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
            // The tenth rank uses the same rule; text indices run one below their key numbers.
            Nn[9].text = PlayerPrefs.GetFloat(save10).ToString("f2");
        }
    }
}
