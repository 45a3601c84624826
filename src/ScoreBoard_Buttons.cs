/*
 * Shows the next-level button whenever a scoreboard is active and advances from level i to level
 * i+1 for the active scoreboard i.
 */
using UnityEngine;

public class ScoreBoard_Buttons : MonoBehaviour
{
    [Header("ScoreBoards")]
    public GameObject[] ScoreBoardsAr;
    public GameObject[] GameLevels;

    [Header("Buttons")]
    public GameObject NextLevelButton;
    public GameObject ResetLevelButton;    

    public int nb;

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < ScoreBoardsAr.Length; i++)
        {
            if (ScoreBoardsAr[i].activeInHierarchy)
            {
                Debug.Log("Hey I am ON!");
                // The button is only ever turned on here, so it stays visible after the scoreboard
                // closes.
                NextLevelButton.SetActive(true);
                // Ends as the highest active index.
                nb = i;
            }
        }
    }

     public void NextLVLButton()
    {
        for (int i = 0; i < ScoreBoardsAr.Length; i++)
        {
            if (ScoreBoardsAr[i].activeInHierarchy)
            {
                GameLevels[i].SetActive(false);
                // GameLevels needs an entry at i+1, so it must be longer than the index of the
                // last scoreboard that can be active.
                GameLevels[i+1].SetActive(true);
            }
        }
    }
}
