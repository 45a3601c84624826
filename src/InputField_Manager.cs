/*
 * Matches a typed code against the names of action objects and turns on each matching action,
 * along with the globe view. ResetEffects turns every action off and brings back the book.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputField_Manager : MonoBehaviour
{
    [Header ("Events")]
    public GameObject[] CodeActions;
    public Text enteredText;

    [Header ("Menu")]
    public GameObject codeMenu;
    public GameObject Globe;
    public GameObject Book;

    [Header("Numbers")]
    public int numberOfTheAction;
    public void ShowCodeMenu() {
        codeMenu.SetActive(true);
    }
    public void HideCodeMenu() {
        codeMenu.SetActive(false);
    }

    public void CheckCode()
    {
        // Turns every action off first, so only the match for the latest code stays active.
        for (int i = 0; i < CodeActions.Length; i++)
            {
                CodeActions[i].SetActive(false);
            }
        for (int i = 0; i < CodeActions.Length; i++)
            {
                // Exact string equality against the GameObject name. When several objects share
                // that name, all of them are activated and numberOfTheAction keeps the last index.
                if(enteredText.text == CodeActions[i].name)
                {
                    CodeActions[i].SetActive(true);
                    numberOfTheAction = i;
                    Globe.SetActive(true);
                    Book.SetActive(false);
                }
            }
    }

    public void ResetEffects() 
    {
            // Globe and Book are set on each pass, so an empty CodeActions array leaves them
            // unchanged.
            for (int i = 0; i < CodeActions.Length; i++)
            {
                CodeActions[i].SetActive(false);
                Globe.SetActive(false);
                Book.SetActive(true);
            }     
    }
}
