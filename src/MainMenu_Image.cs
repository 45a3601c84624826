using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainMenu_Image : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Start runs only once, so re-enabling this image does not hide it again.
        StartCoroutine(DeActivateMe());
    }

    IEnumerator DeActivateMe()
    {
        yield return new WaitForSeconds(2.3f);
        gameObject.SetActive(false);
    }
}
