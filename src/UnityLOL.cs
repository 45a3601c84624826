using UnityEngine;

public class UnityLOL : MonoBehaviour //Unity-Monobehavior 
{
    //Status message of the player
    public string message;

    //Hp of the player
    public int playerhp = 10;

    void Update()
    {
        // Positive hp is alive, exactly zero barely alive, negative dead; logged every frame.
        message = playerhp > 0 ? "Is alive." : playerhp == 0 ? "He is barely alive." : "He is dead";

        //Unity-debug
        Debug.Log(message);        
    }
}
