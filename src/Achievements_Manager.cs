/*
 * Awards up to three stars per region from ten stored float scores, and shows a short popup when
 * one is earned. Each frame Update first runs Ach_Man. Ach_Man reads the stopTime flag of a
 * component on each of 21 scoreboard objects, picks a region index n, loads that region's ten
 * PlayerPrefs floats and tests them against the value 1000 to set the in-memory Ach1/Ach2/Ach3
 * flags. Update then writes those flags to PlayerPrefs and turns on the menu star objects for
 * every stored flag, so stars earned earlier reappear. EndAnimation closes the popup three seconds
 * after each award.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Achievements_Manager : MonoBehaviour
{
    [Header("Objects")]
    public GameObject[] ScoreBoardsManagers;
    /// <summary>
    /// Menu star objects, one per region index. These arrays are indexed by n and by the loop in
    /// Update, so each needs at least as many entries as Ach1.
    /// </summary>
    public GameObject[] StarsAchMen1;
    public GameObject[] StarsAchMen2;
    public GameObject[] StarsAchMen3;
    public GameObject New_Achievement;

    [Header("Animation")]
    public Animator Achievement;
    public GameObject Star1;
    public GameObject Star2;
    public GameObject Star3;

    [Header("Variables")]
    public int i;
    /// <summary>
    /// Region index chosen by Ach_Man. It keeps its previous value when no scoreboard reports
    /// stopTime, and it starts at 0 unless it is set in the Inspector.
    /// </summary>
    public int n;
    /// <summary>
    /// Holds the ten scores read for the current region: slot 0 comes from key prefix+"1" and slot
    /// 9 from prefix+"10". It needs at least ten elements.
    /// </summary>
    public float[] sFloats;
    /// <summary>
    /// PlayerPrefs key prefix for region n, for example "AfW" when n is 1.
    /// </summary>
    public string sNames;
    public string[] myScriptNames;

    [Header("Bools")]
    public bool[] isDone;
    /// <summary>
    /// In-memory first, second and third star flags per region. Ach_Man only ever sets them to
    /// true, and Update copies the true entries into PlayerPrefs.
    /// </summary>
    public bool[] Ach1;
    public bool[] Ach2;
    public bool[] Ach3;
    public bool animDone;


    // Update is called once per frame
    void Update()
    {

        // Runs before the persistence loop, so a star awarded this frame is saved and shown in the
        // same frame.
        Ach_Man();

        for (int i = 0; i < Ach1.Length; i++)
        {
            if (Ach1[i] == true)
            {
                // Only ever writes 1, and nothing here clears the key, so a saved star stays saved
                // even when the in-memory flag is false.
                PlayerPrefs.SetInt("AchS1"+i.ToString(), 1);    
            }
            if (Ach2[i] == true)
            {
                PlayerPrefs.SetInt("AchS2"+i.ToString(), 1);    
            }
            if (Ach3[i] == true)
            {
                PlayerPrefs.SetInt("AchS3"+i.ToString(), 1);    
            }

            // Reads back from PlayerPrefs rather than from the arrays, so stars saved in earlier
            // sessions are shown. GetInt returns 0 for a missing key, which leaves that star
            // object as it is.
            if (PlayerPrefs.GetInt("AchS1"+i.ToString()) == 1)
            {
                StarsAchMen1[i].SetActive(true);
            }
            if (PlayerPrefs.GetInt("AchS2"+i.ToString()) == 1)
            {
                StarsAchMen2[i].SetActive(true);
            }
            if (PlayerPrefs.GetInt("AchS3"+i.ToString()) == 1)
            {
                StarsAchMen3[i].SetActive(true);
            }
            
        }
    }

    /// <summary>
    /// Checks every scoreboard in index order, so when several have stopTime set, n ends up as the
    /// highest of them. For example, if regions 3 and 7 are both done, n is 7.
    /// </summary>
    public void Ach_Man()
    {
        if (ScoreBoardsManagers[0].GetComponent<North_Africa>().stopTime == true)
        {
            n = 0;
            isDone[0] = true;
        }
        else
        {
            isDone[0] = false;
        }
        if (ScoreBoardsManagers[1].GetComponent<West_Africa>().stopTime == true)
        {
            n = 1;
            isDone[1] = true;
        }
        else
        {
            isDone[1] = false;
        }
        if (ScoreBoardsManagers[2].GetComponent<Central_Africa>().stopTime == true)
        {
            n = 2;
            isDone[2] = true;
        }
        else
        {
            isDone[2] = false;
        }
        if (ScoreBoardsManagers[3].GetComponent<East_Africa>().stopTime == true)
        {
            n = 3;
            isDone[3] = true;
        }
        else
        {
            isDone[3] = false;
        }
        if (ScoreBoardsManagers[4].GetComponent<South_Africa>().stopTime == true)
        {
            n = 4;
            isDone[4] = true;
        }
        else
        {
            isDone[4] = false;
        }
        if (ScoreBoardsManagers[5].GetComponent<NorthAmerica>().stopTime == true)
        {
            n = 5;
            isDone[5] = true;
        }
        else
        {
            isDone[5] = false;
        }
        if (ScoreBoardsManagers[6].GetComponent<CentralAmerica>().stopTime == true)
        {
            n = 6;
            isDone[6] = true;
        }
        else
        {
            isDone[6] = false;
        }
        if (ScoreBoardsManagers[7].GetComponent<South_America>().stopTime == true)
        {
            n = 7;
            isDone[7] = true;
        }
        else
        {
            isDone[7] = false;
        }
        if (ScoreBoardsManagers[8].GetComponent<Central_Europe>().stopTime == true)
        {
            n = 8;
            isDone[8] = true;
        }
        else
        {
            isDone[8] = false;
        }
        if (ScoreBoardsManagers[9].GetComponent<East_Europe>().stopTime == true)
        {
            n = 9;
            isDone[9] = true;
        }
        else
        {
            isDone[9] = false;
        }
        if (ScoreBoardsManagers[10].GetComponent<South_Europe>().stopTime == true)
        {
            n = 10;
            isDone[10] = true;
        }
        else
        {
            isDone[10] = false;
        }
        if (ScoreBoardsManagers[11].GetComponent<North_Europe>().stopTime == true)
        {
            n = 11;
            isDone[11] = true;
        }
        else
        {
            isDone[11] = false;
        }
        if (ScoreBoardsManagers[12].GetComponent<West_Europe>().stopTime == true)
        {
            n = 12;
            isDone[12] = true;
        }
        else
        {
            isDone[12] = false;
        }
        if (ScoreBoardsManagers[13].GetComponent<Central_Asia>().stopTime == true)
        {
            n = 13;
            isDone[13] = true;
        }
        else
        {
            isDone[13] = false;
        }
        if (ScoreBoardsManagers[14].GetComponent<East_Asia>().stopTime == true)
        {
            n = 14;
            isDone[14] = true;
        }
        else
        {
            isDone[14] = false;
        }
        if (ScoreBoardsManagers[15].GetComponent<South_Asia>().stopTime == true)
        {
            n = 15;
            isDone[15] = true;
        }
        else
        {
            isDone[15] = false;
        }
        if (ScoreBoardsManagers[16].GetComponent<North_Asia>().stopTime == true)
        {
            n = 16;
            isDone[16] = true;
        }
        else
        {
            isDone[16] = false;
        }
        if (ScoreBoardsManagers[17].GetComponent<West_Asia>().stopTime == true)
        {
            n = 17;
            isDone[17] = true;
        }
        else
        {
            isDone[17] = false;
        }
        if (ScoreBoardsManagers[18].GetComponent<South_East_Asia>().stopTime == true)
        {
            n = 18;
            isDone[18] = true;
        }
        else
        {
            isDone[18] = false;
        }
        if (ScoreBoardsManagers[19].GetComponent<Regions_Australia>().stopTime == true)
        {
            n = 19;
            isDone[19] = true;
        }
        else
        {
            isDone[19] = false;
        }
        if (ScoreBoardsManagers[20].GetComponent<Oceania_Australia>().stopTime == true)
        {
            n = 20;
            isDone[20] = true;
        }
        else
        {
            isDone[20] = false;
        }



        // Maps n to its key prefix. Only one branch can match, because n holds a single value from
        // 0 to 20.
        if (n == 0)
        {
            sNames = "s";
        }
        if (n == 1)
        {
            sNames = "AfW";
        } 
        if (n == 2)
        {
            sNames = "AfC";
        } 
        if (n == 3)
        {
            sNames = "AfE";
        }
        if (n == 4)
        {
            sNames = "AfS";
        }
        if (n == 5)
        {
            sNames = "AmN";
        }
        if (n == 6)
        {
            sNames = "AmC";
        }
        if (n == 7)
        {
            sNames = "AmS";
        }
        if (n == 8)
        {
            sNames = "EC";
        }
        if (n == 9)
        {
            sNames = "EE";
        }
        if (n == 10)
        {
            sNames = "ES";
        }
        if (n == 11)
        {
            sNames = "EN";
        }
        if (n == 12)
        {
            sNames = "EW";
        }
        if (n == 13)
        {
            sNames = "AC";
        }
        if (n == 14)
        {
            sNames = "AE";
        }
        if (n == 15)
        {
            sNames = "AS";
        }
        if (n == 16)
        {
            sNames = "AN";
        }
        if (n == 17)
        {
            sNames = "AW";
        }
        if (n == 18)
        {
            sNames = "ASE";
        }
        if (n == 19)
        {
            sNames = "Au";
        }
        if (n == 20)
        {
            sNames = "Oc";
        }

            // Skips the score checks when no region is done, because n then still points at a
            // region whose isDone entry was just set to false.
            if (isDone[n] == true)
            {

                // i runs from 1 to 10, so for n = 1 the keys read are "AfW1" to "AfW10". GetFloat
                // yields 0 for a missing key, and 0 counts as different from 1000.
                for (int i = 1; i < 11; i++)
                {
                    sFloats[i - 1] = PlayerPrefs.GetFloat(sNames + i.ToString());
                    
                }

                // The Ach flags make each star fire at most once per region while this object
                // lives.
                if (Ach1[n] == false)
                {
                    // First star: slot 0 differs from 1000 and slots 1 to 9 all equal 1000. The
                    // three star conditions disagree on slot 1 or slot 5, so at most one of them
                    // can hold in a single call.
                    if (sFloats[0] != 1000f && sFloats[1] == 1000f && sFloats[2] == 1000f && sFloats[3] == 1000f && sFloats[4] == 1000f && sFloats[5] == 1000f && sFloats[6] == 1000f && sFloats[7] == 1000f && sFloats[8] == 1000f && sFloats[9] == 1000f)
                    {
                        animDone = true;
                        New_Achievement.SetActive(true);
                        Star1.SetActive(true);
                        StarsAchMen1[n].SetActive(true);
                        Achievement.SetBool("ShowAchievement", animDone);
                        // Started by name, so the coroutine is looked up as EndAnimation on this
                        // component.
                        StartCoroutine("EndAnimation");

                        Ach1[n] = true;
                    }
                }
                if (Ach2[n] == false)
                {
                     // Second star: slots 0 to 4 differ from 1000 and slots 5 to 9 equal 1000, for
                     // example 12, 8, 30, 5, 9 followed by five entries of 1000.
                     if (sFloats[0] != 1000f && sFloats[1] != 1000f && sFloats[2] != 1000f && sFloats[3] != 1000f && sFloats[4] != 1000f && sFloats[5] == 1000f && sFloats[6] == 1000f && sFloats[7] == 1000f && sFloats[8] == 1000f && sFloats[9] == 1000f)
                    {
                        animDone = true;
                        New_Achievement.SetActive(true);
                        Star2.SetActive(true);
                        StarsAchMen2[n].SetActive(true);
                        Achievement.SetBool("ShowAchievement", animDone);
                        StartCoroutine("EndAnimation");

                        Ach2[n] = true;
                    }
                }
                if (Ach3[n] == false)
                {
                     // Third star: all ten slots differ from 1000.
                     if (sFloats[0] != 1000f && sFloats[1] != 1000f && sFloats[2] != 1000f && sFloats[3] != 1000f && sFloats[4] != 1000f && sFloats[5] != 1000f && sFloats[6] != 1000f && sFloats[7] != 1000f && sFloats[8] != 1000f && sFloats[9] != 1000f)
                    {
                        animDone = true;
                        New_Achievement.SetActive(true);
                        Star3.SetActive(true);
                        StarsAchMen3[n].SetActive(true);
                        Achievement.SetBool("ShowAchievement", animDone);
                        StartCoroutine("EndAnimation");

                        Ach3[n] = true;
                    }
                }
                
             
            }     
                   
    }

    /// <summary>
    /// Waits three seconds, then clears the animator bool and hides the popup and all three popup
    /// stars. Each award starts its own copy of this coroutine, so the earliest pending copy hides
    /// the popup even when a later award started within those three seconds.
    /// </summary>
    IEnumerator EndAnimation()
    {
      yield return new WaitForSeconds(3f);
      animDone = false; 
      Achievement.SetBool("ShowAchievement", animDone);
      New_Achievement.SetActive(false);
      Star1.SetActive(false);
      Star2.SetActive(false);
      Star3.SetActive(false);
    }

}
