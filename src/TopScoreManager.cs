/*
 * Maintains ten ranked times under PlayerPrefs keys and displays them, driven each frame by the
 * North_Africa component found on the manager object. Every Update may clear the new-entry
 * markers, copies the component's time and stop flag, then runs ChangeScore followed by
 * RewriteScore. ChangeScore acts only while stopped: it finds the first rank the time beats,
 * slides the worse entries down one place, stores the time there, and lights that rank's marker.
 * RewriteScore then prints every key's current value.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TopScoreManager : MonoBehaviour
{
    /// <summary>
    /// Must hold a North_Africa component. Update reads its time, stopTime and noStar each frame
    /// and clears noStar after using it.
    /// </summary>
    [Header("Objects")]
    public GameObject manager;

    /// <summary>
    /// Mirrors the component's time. Smaller values rank higher, so the best time lives under
    /// save1.
    /// </summary>
    [Header("Numbers")]
    public float currentScore;

    [Header("Bools")]
    public bool isStoped;

    /// <summary>
    /// Ten or more Text entries are required. Index i shows rank i+1.
    /// </summary>
    [Header("Scores Texts")]
    public Text[] Nn;

    /// <summary>
    /// Ten or more entries are required. The marker for the rank a time lands in is switched on and
    /// is only switched off by the noStar reset.
    /// </summary>
    [Header("NewScore Star")]
    public GameObject[] sstar;

    /// <summary>
    /// Key names for ranks 1 to 10, best first. They must all differ, because each shift step reads
    /// one key and writes the next.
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
        // Acts once per raised flag: the ten markers are hidden and noStar is written back to
        // false. Because this precedes ChangeScore, a marker lit in the same frame is not hidden.
        if (manager.GetComponent<North_Africa>().noStar)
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
            manager.GetComponent<North_Africa>().noStar = false;
        }

        currentScore = manager.GetComponent<North_Africa>().time;

        isStoped = manager.GetComponent<North_Africa>().stopTime;

           

        

        // This order lets the texts built by RewriteScore already include any time ChangeScore
        // stored in this frame.
        ChangeScore();
        RewriteScore();
    }

    /// <summary>
    /// Walks the ranks from 1 down. The first rank holding a larger time receives the new one,
    /// while that rank and every rank below shift one place down, losing the old tenth. Example:
    /// ranks 1 and 2 hold 20 and 25, and the time is 22. It passes rank 1 since 22 &gt; 20 and
    /// stops at rank 2 since 22 &lt; 25, so ranks 2 to 9 move to 3 to 10, rank 2 becomes 22, and
    /// sstar[1] lights.
    /// </summary>
    void ChangeScore()
    {
        // Stays true frame after frame while stopped, so the insert logic repeats. After a store,
        // the time matches its own entry, and with only strict < and > tests nothing passes at
        // that rank, so no second copy is made. Equal times are never added.
        if (isStoped)
        {
            // A never-written key reads as 0 from GetFloat, so a positive time fails this < test
            // and any later one against such a key.
            if (currentScore < PlayerPrefs.GetFloat(save1))
            {
                // Shifting starts at the bottom, save9 into save10, so every value is copied down
                // before its own slot is replaced. Starting at the top would copy the rank-1 value
                // into every slot.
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
                // Same pattern one level deeper: reached only when the time is strictly above all
                // better ranks, it stores here when the time is below this rank and moves one slot
                // fewer than the level above.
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
                                                // The tenth rank has no lower slot, so its old value
                                                // is replaced outright. Times that do not beat it
                                                // change nothing.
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
    /// Pulls all ten values from PlayerPrefs every frame rather than keeping copies, so the texts
    /// always match the stored keys.
    /// </summary>
    void RewriteScore()
    {
        // Only a stored value of exactly 1000 turns into unknown. Every other value is formatted,
        // and an unwritten key shows as 0.00.
        if (PlayerPrefs.GetFloat(save1) == 1000)
        {
            Nn[0].text = "unknown";
        }
        else
        {
            // f2 keeps two decimals, e.g. 7.5 prints as 7.50 and 31 as 31.00.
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
