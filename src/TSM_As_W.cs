/*
 * Keeps a ten-place table of best times in PlayerPrefs for the timer on the manager's West_Asia
 * component, where a lower time ranks higher. On each frame Update copies that component's time
 * and stop flag. ChangeScore then inserts the time into the table once the timer has stopped, and
 * RewriteScore redraws all ten texts from the stored values. A star object beside each place marks
 * where the latest time landed, and it stays lit until the West_Asia noStar flag asks for the
 * stars to be cleared.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class TSM_As_W : MonoBehaviour {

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

    #region SaveScoreName
    [Header("SaveScoreName")]
    public string save1 = "";
    public string save2 = "";
    public string save3 = "";
    public string save4 = "";
    public string save5 = "";
    public string save6 = "";
    public string save7 = "";
    public string save8 = "";
    public string save9 = "";
    public string save10 = "";
    #endregion

    #region Update
    void Update () {
        // noStar works as a one-shot request: the stars are hidden and the flag is set back to
        // false, so the clearing happens in a single frame and later stars can show again.
        if (manager.GetComponent<West_Asia>().noStar == true)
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
            manager.GetComponent<West_Asia>().noStar = false;
        }

        currentScore = manager.GetComponent<West_Asia>().time;
        isStoped = manager.GetComponent<West_Asia>().stopTime;

        // ChangeScore runs before RewriteScore so that a time inserted this frame is on screen in
        // the same frame. The star clearing above also runs first, so a star lit now stays on
        // until the next request.
        ChangeScore();
        RewriteScore();
    }
    #endregion

    #region ChangeScore
    void ChangeScore()
    {
        // This runs on every frame while the timer is stopped, yet a time is inserted only once.
        // After insertion the stored value equals currentScore, and both the strict < and > tests
        // at that place are false for equal values, so the descent stops there. For the same
        // reason, a time equal to a stored one is never added.
        if (isStoped == true)
        {
            // At each level the time is either inserted at place k, when it is below the stored
            // value, or passed down when it is above. Example: places one to three hold 10, 12 and
            // 15, and the time is 11. Since 11 > 10 it descends, and since 11 < 12 it is inserted
            // at place two. The table becomes 10, 11, 12, 15, and the old tenth value is dropped.
            if (currentScore < PlayerPrefs.GetFloat(save1))
            {
                // Shifting starts at the bottom so that each place copies the old value of the
                // place above before that one is overwritten. Shifting top-down would copy a
                // single value into every lower place.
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
                // Lights the star of the place the time took; stars are switched off only in
                // Update.
                sstar[0].SetActive(true);
            }
            else if (currentScore > PlayerPrefs.GetFloat(save1))
            {
                // PlayerPrefs.GetFloat returns 0 for a key that was never written. A positive time
                // is above 0, so the descent passes over such a place rather than filling it.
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
                                            else if (currentScore > PlayerPrefs.GetFloat(save9) && currentScore < PlayerPrefs.GetFloat(save10))
                                            {
                                                // The last place has nothing below it to shift into.
                                                // It takes a time only when that time is strictly
                                                // between the ninth value and its own current value;
                                                // otherwise the time is not ranked.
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
    #endregion

    #region RewriteScore
    /// <summary>
    /// Place i+1 is written to Nn[i]. A stored 1000 is shown as "unknown" and any other value with
    /// two decimals, so 7.5 becomes "7.50". A place holding 1000 is still above any smaller time,
    /// so ChangeScore can fill it.
    /// </summary>
    void RewriteScore()
    {
        // The texts are rebuilt from PlayerPrefs on every frame rather than from cached values, so
        // a key changed anywhere shows its new value on the next frame.
        if (PlayerPrefs.GetFloat(save1) == 1000f) { Nn[0].text = "unknown"; }
        else { Nn[0].text = PlayerPrefs.GetFloat(save1).ToString("f2"); }

        if (PlayerPrefs.GetFloat(save2) == 1000f) { Nn[1].text = "unknown"; }
        else { Nn[1].text = PlayerPrefs.GetFloat(save2).ToString("f2"); }

        if (PlayerPrefs.GetFloat(save3) == 1000f) { Nn[2].text = "unknown"; }
        else { Nn[2].text = PlayerPrefs.GetFloat(save3).ToString("f2"); }

        if (PlayerPrefs.GetFloat(save4) == 1000f) { Nn[3].text = "unknown"; }
        else { Nn[3].text = PlayerPrefs.GetFloat(save4).ToString("f2"); }

        if (PlayerPrefs.GetFloat(save5) == 1000f) { Nn[4].text = "unknown"; }
        else { Nn[4].text = PlayerPrefs.GetFloat(save5).ToString("f2"); }

        if (PlayerPrefs.GetFloat(save6) == 1000f) { Nn[5].text = "unknown"; }
        else { Nn[5].text = PlayerPrefs.GetFloat(save6).ToString("f2"); }

        if (PlayerPrefs.GetFloat(save7) == 1000f) { Nn[6].text = "unknown"; }
        else { Nn[6].text = PlayerPrefs.GetFloat(save7).ToString("f2"); }

        if (PlayerPrefs.GetFloat(save8) == 1000f) { Nn[7].text = "unknown"; }
        else { Nn[7].text = PlayerPrefs.GetFloat(save8).ToString("f2"); }

        if (PlayerPrefs.GetFloat(save9) == 1000f) { Nn[8].text = "unknown"; }
        else { Nn[8].text = PlayerPrefs.GetFloat(save9).ToString("f2"); }

        // Only exactly 1000 counts as "unknown"; a nearby value such as 999.99 is printed as a
        // number.
        if (PlayerPrefs.GetFloat(save10) == 1000f) { Nn[9].text = "unknown"; }
        else { Nn[9].text = PlayerPrefs.GetFloat(save10).ToString("f2"); }
    }
    #endregion
}
