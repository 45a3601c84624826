/*
 * Swaps between the main menu and the achievements panel after a 0.2 second delay. Each public
 * method starts a coroutine that hides one panel and shows the other.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Achievements_Menu : MonoBehaviour
{
    public GameObject AchMenu;
    public GameObject MainMenu;

    public void ShowAchievements ()
    {
        StartCoroutine(TTAchS());
    }
    IEnumerator TTAchS()
    {
        yield return new WaitForSeconds(0.2f);
        MainMenu.SetActive(false);
        AchMenu.SetActive(true);
    }

    public void ExitAchMenu()
    {
        StartCoroutine(TTAchEx());  
    }
    IEnumerator TTAchEx()
    {
        yield return new WaitForSeconds(0.2f);
        AchMenu.SetActive(false);
        MainMenu.SetActive(true);
    }
}
