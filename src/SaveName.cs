/*
 * Declares an empty MonoBehaviour that holds no fields or methods.
 */
using UnityEngine;

public class SaveName : MonoBehaviour
{
    
}
