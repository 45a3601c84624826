/*
 * Each frame while active, starts a coroutine that deactivates this object after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Transition_Image : MonoBehaviour
{
    void Update()
    {
        StartCoroutine(DeActivate());
    }
    IEnumerator DeActivate()
    {
        yield return new WaitForSeconds(1);
        gameObject.SetActive(false);
    }
}
