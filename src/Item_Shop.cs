/*
 * Sets objects tagged Item to scale 2 while they are inside this trigger and back to scale 1 when
 * they leave. These are absolute scales, not multiples of the object's prior scale.
 */
using UnityEngine;

public class Item_Shop : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
            if (other.CompareTag("Item") == true)
            {
                other.transform.localScale = new Vector3(2f,2f,2f);
                Debug.Log("YES");
            }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Item") == true)
        {
            other.transform.localScale = new Vector3(1f,1f,1f);
            Debug.Log("No");
        }
    }
}
