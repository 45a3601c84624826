/*
 * Keeps a ten-entry table of best times for a timed round in PlayerPrefs and shows it on UI text,
 * with "new record" star objects. Each frame, Update copies the elapsed time and stop flag from
 * the South_America component on the manager object. ChangeScore then inserts the time into the
 * table once the clock has stopped, and RewriteScore redraws every row. Lower times rank higher,
 * so slot one holds the fastest run. When the manager sets its noStar flag, all stars are hidden
 * and the flag is cleared here, so the hide runs once per request.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Inspector wiring: manager needs a South_America component, and Nn and sstar each need at least
/// ten elements, because indices 0 to 9 are used directly with no length check. Table slot n pairs
/// with Nn[n-1] and sstar[n-1].
/// </summary>
public class TSM_Am_S : MonoBehaviour
{  
    
    //Manager
    [Header("Objects")]
    public GameObject manager;
    
    //Texts Score
    [Header("Scores Texts")]
    public Text[] Nn;
    
    //Score for Compare
    [Header("Numbers")]
    public float currentScore;
    
    //Star
    [Header("NewScore Star")]
    public GameObject[] sstar;
    
    
    //Bools
    [Header("Bools")]
    public bool isStoped;
    
    
    //SaveName
    [Header("SaveScoreName")]
    public String save1 ="";
    /// <summary>
    /// save1 to save10 are the PlayerPrefs key names of slots one to ten, fastest first. They must
    /// be distinct, because every shift copies one key's value into the next, and two slots sharing
    /// a key would overwrite each other.
    /// </summary>
    public String save2 = "";
    public String save3 = "";
    public String save4 = "";
    public String save5 = "";
    public String save6 = "";
    public String save7 = "";
    public String save8 = "";
    public String save9 = "";
    public String save10 = "";
    
    
    
    // Update is called once per frame
    void Update()
    {   
        //star NO
        if(manager.GetComponent<South_America>().noStar == true){
            //Stars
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
            // Clearing the flag makes the hide a one-shot action. It runs before ChangeScore in
            // the same frame, so a star lit by a record on this frame stays visible.
            manager.GetComponent<South_America>().noStar = false;
        }

        // These public fields are overwritten from the manager every frame, so values typed into
        // them in the Inspector do not outlast one frame.
        currentScore = manager.GetComponent<South_America>().time;
        isStoped = manager.GetComponent<South_America>().stopTime;
        // ChangeScore must run before RewriteScore so that a time inserted this frame already
        // appears in the texts on this frame.
        ChangeScore();
        RewriteScore();
    }

    /// <summary>
    /// Walks the table from slot one down and stops at the first slot whose stored time is greater
    /// than currentScore. That slot and every slot below it move down one, the old slot ten value
    /// is lost, currentScore is written in, and the matching star lights. Example: with 10, 12, 15
    /// and then 1000 stored, a time of 11 is not under 10, is above 10 and is under 12, so it lands
    /// in slot two and the table becomes 10, 11, 12, 15, 1000.
    /// </summary>
    void ChangeScore(){
        // Nothing is recorded while the clock runs. This method repeats every frame while isStoped
        // stays true, but once a time is inserted it equals a stored slot. The strict < and >
        // tests then both fail at that slot, so an unchanged time is not inserted twice. Keys that
        // were never set read as 0, and no positive time is under 0, so such a table takes no
        // entries.
        if(isStoped == true ){
            // A new fastest time: every slot moves down one and the old slot ten value is
            // discarded.
            if (currentScore < PlayerPrefs.GetFloat(save1))
            {   
                //Score
                PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                // The copies run from slot ten upward, so each key is read before it is
                // overwritten. Run top-down, slot one's value would be copied into every slot
                // below it.
                PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
                PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
                PlayerPrefs.SetFloat(save4, PlayerPrefs.GetFloat(save3));
                PlayerPrefs.SetFloat(save3, PlayerPrefs.GetFloat(save2));
                PlayerPrefs.SetFloat(save2, PlayerPrefs.GetFloat(save1));
                // Written last, after slot one's old value has already moved to slot two.
                PlayerPrefs.SetFloat(save1, currentScore);
                //Star
                sstar[0].SetActive(true);

            }
            else if (currentScore > PlayerPrefs.GetFloat(save1))
            {
                // Reached only when the time is strictly above slot one, so slot one stays and
                // slots two to ten shift instead.
                if (currentScore < PlayerPrefs.GetFloat(save2))
                {   
                    //Score
                    PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                    PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                    PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                    PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                    PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
                    PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
                    PlayerPrefs.SetFloat(save4, PlayerPrefs.GetFloat(save3));
                    PlayerPrefs.SetFloat(save3, PlayerPrefs.GetFloat(save2));
                    PlayerPrefs.SetFloat(save2, currentScore);
                    //Star
                    sstar[1].SetActive(true);

                }
                else if (currentScore > PlayerPrefs.GetFloat(save2))
                {
                    // Third place: slots three to nine move into four to ten, and sstar[2] marks
                    // the new entry.
                    if (currentScore < PlayerPrefs.GetFloat(save3))
                    {   
                        //Score
                        PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                        PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                        PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                        PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                        PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
                        PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
                        PlayerPrefs.SetFloat(save4, PlayerPrefs.GetFloat(save3));
                        PlayerPrefs.SetFloat(save3, currentScore);
                        //Star
                        sstar[2].SetActive(true);

                    }
                    else if (currentScore > PlayerPrefs.GetFloat(save3))
                    {
                        if (currentScore < PlayerPrefs.GetFloat(save4))
                        {
                            //Score
                            PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                            PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                            PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                            PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                            PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
                            PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
                            PlayerPrefs.SetFloat(save4, currentScore);
                            //Star
                            sstar[3].SetActive(true);

                        }
                        else if (currentScore > PlayerPrefs.GetFloat(save4))
                        {
                            // Each deeper level repeats the pattern with one fewer copy; here
                            // slots five to nine move down before slot five is written.
                            if (currentScore < PlayerPrefs.GetFloat(save5))
                            {
                                //Score
                                PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                                PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                                PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                                PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
                                PlayerPrefs.SetFloat(save5, currentScore);
                                //Star
                                sstar[4].SetActive(true);

                            }
                            else if (currentScore > PlayerPrefs.GetFloat(save5))
                            {
                                if (currentScore < PlayerPrefs.GetFloat(save6))
                                {
                                    //Score
                                    PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                    PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                                    PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                                    PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
                                    PlayerPrefs.SetFloat(save6, currentScore);
                                    //Star
                                    sstar[5].SetActive(true);

                                }
                                else if (currentScore > PlayerPrefs.GetFloat(save6))
                                {
                                    if (currentScore < PlayerPrefs.GetFloat(save7))
                                    {
                                        //Score
                                        PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                        PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                                        PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
                                        PlayerPrefs.SetFloat(save7, currentScore);
                                        //Star
                                        sstar[6].SetActive(true);

                                    }
                                    else if (currentScore > PlayerPrefs.GetFloat(save7))
                                    {
                                        if (currentScore < PlayerPrefs.GetFloat(save8))
                                        {
                                            //Score
                                            PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                            PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
                                            PlayerPrefs.SetFloat(save8, currentScore);
                                            //Star
                                            sstar[7].SetActive(true);

                                        }
                                        else if (currentScore > PlayerPrefs.GetFloat(save8))
                                        {
                                            // Ninth place: only slot nine's value moves into slot
                                            // ten.
                                            if (currentScore < PlayerPrefs.GetFloat(save9))
                                            {
                                                //Score
                                                PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
                                                PlayerPrefs.SetFloat(save9, currentScore);
                                                //Star
                                                sstar[8].SetActive(true);

                                            }
                                            else if (currentScore > PlayerPrefs.GetFloat(save9) && currentScore < PlayerPrefs.GetFloat(save10))
                                            {
                                                //Score
                                                PlayerPrefs.SetFloat(save10, currentScore);
                                                // Slot ten has nothing below it, so its old value is
                                                // simply replaced. The test above requires a time
                                                // strictly between slots nine and ten, so a time not
                                                // under slot ten is dropped and no star lights.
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
    /// Redraws all ten rows every frame, straight from PlayerPrefs. A stored value of exactly 1000
    /// shows as "unknown"; any other value is formatted to two decimals, so 12.5 becomes "12.50". A
    /// never-set key reads as 0 and shows as "0.00".
    /// </summary>
    void RewriteScore(){
        // The exact float comparison holds for 1000, which is stored and read back exactly; a
        // nearby value such as 999.99 would be shown as a number.
        if(PlayerPrefs.GetFloat(save1) == 1000){
            Nn[0].text = "unknown";
        }
        else {
            Nn[0].text =  PlayerPrefs.GetFloat(save1).ToString("f2");
        }
        
        if(PlayerPrefs.GetFloat(save2) == 1000){
            Nn[1].text = "unknown";
        }
        else {
            Nn[1].text =  PlayerPrefs.GetFloat(save2).ToString("f2");
        }
        
        if(PlayerPrefs.GetFloat(save3) == 1000){
            Nn[2].text = "unknown";
        }
        else {
            Nn[2].text =  PlayerPrefs.GetFloat(save3).ToString("f2");
        }
        
        if(PlayerPrefs.GetFloat(save4) == 1000){
            Nn[3].text = "unknown";
        }
        else {
            Nn[3].text =  PlayerPrefs.GetFloat(save4).ToString("f2");
        }
        
        if(PlayerPrefs.GetFloat(save5) == 1000){
            Nn[4].text = "unknown";
        }
        else {
            Nn[4].text =  PlayerPrefs.GetFloat(save5).ToString("f2");
        }
        
        if(PlayerPrefs.GetFloat(save6) == 1000 ){
            Nn[5].text = "unknown";
        }
        else {
            Nn[5].text =  PlayerPrefs.GetFloat(save6).ToString("f2");
        }
        
        if(PlayerPrefs.GetFloat(save7) == 1000){
            Nn[6].text = "unknown";
        }
        else {
            Nn[6].text =  PlayerPrefs.GetFloat(save7).ToString("f2");
        }
        
        if(PlayerPrefs.GetFloat(save8) == 1000){
            Nn[7].text = "unknown";
        }
        else {
            Nn[7].text =  PlayerPrefs.GetFloat(save8).ToString("f2");
        }
        
        if(PlayerPrefs.GetFloat(save9) == 1000){
            Nn[8].text = "unknown";
        }
        else {
            Nn[8].text =  PlayerPrefs.GetFloat(save9).ToString("f2");
        }
        
        // Row ten pairs key save10 with Nn[9]; each text index is one less than its slot number.
        if(PlayerPrefs.GetFloat(save10) == 1000){
            Nn[9].text = "unknown";
        }
        else {
            Nn[9].text = PlayerPrefs.GetFloat(save10).ToString("f2");
        }
    }
}
