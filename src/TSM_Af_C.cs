/*
 * Keeps a ten-rank best-times table in PlayerPrefs and shows it on UI text, taking its inputs each
 * frame from the Central_Africa component on the manager object. Update first handles a marker
 * reset, then copies time and stopTime, then calls ChangeScore and RewriteScore in that order.
 * While stopped, ChangeScore inserts the time at the first rank it beats, pushes the lower entries
 * down, and lights that rank's marker. RewriteScore reads all ten keys back and prints them.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TSM_Af_C : MonoBehaviour
{
    /// <summary>
    /// Must carry a Central_Africa component. Its noStar, time and stopTime fields are read every
    /// frame, and noStar is also written.
    /// </summary>
    [Header("Objects")]
    public GameObject manager;

    /// <summary>
    /// Refreshed from the component's time each frame. The table ranks lower values higher, so rank
    /// 1 holds the smallest time.
    /// </summary>
    [Header("Numbers")]
    public float currentScore;

    [Header("Bools")]
    public bool isStoped;

    /// <summary>
    /// Needs ten or more entries: rank 1 is written to index 0 and rank 10 to index 9.
    /// </summary>
    [Header("Scores Texts")]
    public Text[] Nn;

    /// <summary>
    /// Needs ten or more entries. Index k lights when a time is stored at rank k+1 and stays lit
    /// until noStar is raised.
    /// </summary>
    [Header("NewScore Star")]
    public GameObject[] sstar;

    /// <summary>
    /// PlayerPrefs keys for ranks 1 to 10, with save1 holding the lowest time. Each must be a
    /// different key, since the shift copies every key into the next.
    /// </summary>
    [Header("SaveScoreName")]
    public string save1=string.Empty;
    public string save2=string.Empty;
    public string save3=string.Empty;
    public string save4=string.Empty;
    public string save5=string.Empty;
    public string save6=string.Empty;
    public string save7=string.Empty;
    public string save8=string.Empty;
    public string save9=string.Empty;
    public string save10=string.Empty;




    private void Update()
    {
        // noStar is a one-shot request: all markers are hidden and the flag is set back to false,
        // so the reset runs in a single frame. It runs before ChangeScore, so a marker lit in the
        // same frame survives.
        if (manager.GetComponent<Central_Africa>().noStar)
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
            manager.GetComponent<Central_Africa>().noStar = false;
        }

        currentScore = manager.GetComponent<Central_Africa>().time;

        isStoped = manager.GetComponent<Central_Africa>().stopTime;

           

        

        // ChangeScore goes first so that a time stored this frame is already in PlayerPrefs when
        // RewriteScore rebuilds the texts.
        ChangeScore();
        RewriteScore();
    }

    /// <summary>
    /// Tests ranks from best to worst. At the first rank whose stored time is larger, that rank and
    /// all below it move down one slot, the old rank-10 value is dropped, and the new time fills
    /// the gap. Example: ranks 1 to 3 hold 10, 12 and 15, and the time is 13. It is above 10 and 12
    /// and below 15, so ranks 3 to 9 move to 4 to 10, rank 3 becomes 13, and sstar[2] lights.
    /// </summary>
    void ChangeScore()
    {
        // True on every frame while stopped, so this runs repeatedly. Once stored, the time equals
        // its own entry, and since every test is strict, neither branch passes there, so it is not
        // inserted twice. A time equal to any existing entry is never inserted.
        if (isStoped)
        {
            // GetFloat returns 0 for a key that was never written, so a positive time fails this
            // and every later < test against such a key.
            if (currentScore < PlayerPrefs.GetFloat(save1))
            {
                // Copies run bottom-up, save9 into save10 first, so each slot moves down before it
                // is overwritten. Top-down order would spread the old rank-1 value through every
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
                sstar[0].SetActive(true);

                
                
                

                
            }
            else if (currentScore > PlayerPrefs.GetFloat(save1))
            {
                // Each deeper level repeats this one rank lower. It is reached only when the time
                // is strictly above every better rank, inserts here if the time is below this
                // rank, and shifts one slot fewer than the level above.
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
                                                // Rank 10 has nothing below it, so the old value is
                                                // simply overwritten. A time not below the tenth
                                                // entry leaves the table unchanged.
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
    /// Reads the ten keys fresh each frame instead of caching them, so the texts follow whatever
    /// PlayerPrefs holds at that moment.
    /// </summary>
    void RewriteScore()
    {
        // Exactly 1000 is printed as unknown instead of a number. Any other value, including 0
        // from a never-written key, is printed.
        if (PlayerPrefs.GetFloat(save1) == 1000)
        {
            Nn[0].text = "unknown";
        }
        else
        {
            // f2 gives two decimal places, so 12.3 shows as 12.30 and 9 as 9.00.
            Nn[0].text = PlayerPrefs.GetFloat(save1).ToString("f2");
        }
        

        if (PlayerPrefs.GetFloat(save2) == 1000)
        {
            Nn[1].text = "unknown";
        }
        else
        {
            Nn[1].text = PlayerPrefs.GetFloat(save2).ToString("f2");
        }
        

        if (PlayerPrefs.GetFloat(save3) == 1000)
        {
            Nn[2].text = "unknown";
        }
        else
        {
            Nn[2].text = PlayerPrefs.GetFloat(save3).ToString("f2");
        }
        

        if (PlayerPrefs.GetFloat(save4) == 1000)
        {
            Nn[3].text = "unknown";
        }
        else
        {
            Nn[3].text = PlayerPrefs.GetFloat(save4).ToString("f2");
        }
        

        if (PlayerPrefs.GetFloat(save5) == 1000)
        {
            Nn[4].text = "unknown";
        }
        else
        {
            Nn[4].text = PlayerPrefs.GetFloat(save5).ToString("f2");
        }
        

        if (PlayerPrefs.GetFloat(save6) == 1000)
        {
            Nn[5].text = "unknown";
        }
        else
        {
            Nn[5].text = PlayerPrefs.GetFloat(save6).ToString("f2");
        }
        

        if (PlayerPrefs.GetFloat(save7) == 1000)
        {
            Nn[6].text = "unknown";
        }
        else
        {
            Nn[6].text = PlayerPrefs.GetFloat(save7).ToString("f2");
        }
        

        if (PlayerPrefs.GetFloat(save8) == 1000)
        {
            Nn[7].text = "unknown";
        }
        else
        {
            Nn[7].text = PlayerPrefs.GetFloat(save8).ToString("f2");
        }
        

        if (PlayerPrefs.GetFloat(save9) == 1000)
        {
            Nn[8].text = "unknown";
        }
        else
        {
            Nn[8].text = PlayerPrefs.GetFloat(save9).ToString("f2");
        }
        

        if (PlayerPrefs.GetFloat(save10) == 1000)
        {
            Nn[9].text = "unknown";
        }
        else
        {
            Nn[9].text = PlayerPrefs.GetFloat(save10).ToString("f2");
        }
        
    }

    

   

    
    



    
}
