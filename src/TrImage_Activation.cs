/*
 * Drives five regional achievement panels and a transition overlay from references assigned in the
 * Inspector. In each region, the Start method raises the Animator's "isActive" bool and the End
 * method clears it, and both swap the region's two arrow objects so exactly one is shown after
 * each call. The methods keep no state of their own; the Animators and the objects' active flags
 * carry it, so Start and End can be called in any order.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrImage_Activation : MonoBehaviour
{
    public GameObject TransitionImage;
    /// <summary>
    /// Header only groups fields in the Inspector. Each region's three references must be assigned,
    /// or that region's methods fail on the missing reference.
    /// </summary>
    [Header("Achievement Africa")]
    public Animator achAf;
    public GameObject AfArrowON;
    public GameObject AfArrowOFF;
    [Header("Achievement America")]
    public Animator achAm;
    public GameObject AmArrowON;
    public GameObject AmArrowOFF;
    [Header("Achievement Europe")]
    public Animator achEu;
    public GameObject EuArrowON;
    public GameObject EuArrowOFF;
    [Header("Achievement Asia")]
    public Animator achAs;
    public GameObject AsArrowON;
    public GameObject AsArrowOFF;
    [Header("Achievement Australia")]
    public Animator achAu;
    public GameObject AuArrowON;
    public GameObject AuArrowOFF;
    /// <summary>
    /// Only shows the overlay; nothing in this class hides it again.
    /// </summary>
    public void ActivateTransition()
    {
        TransitionImage.SetActive(true);
    }

    /// <summary>
    /// Sets the bool before swapping the arrows. While a region is active its OFF arrow is shown
    /// and its ON arrow is hidden, and the matching End method reverses both. The same pattern
    /// repeats for the other four regions.
    /// </summary>
    public void StartAfAch()
    {
        achAf.SetBool("isActive", true);
        AfArrowOFF.SetActive(true);
        AfArrowON.SetActive(false);
    }
    public void EndAfAch()
    {
        achAf.SetBool("isActive", false);
        AfArrowON.SetActive(true);
        AfArrowOFF.SetActive(false);
    }

    public void StartAmAch(){
        achAm.SetBool("isActive", true);
        AmArrowOFF.SetActive(true);
        AmArrowON.SetActive(false);
    }
    public void EndAmAch(){
        achAm.SetBool("isActive", false);
        AmArrowON.SetActive(true);
        AmArrowOFF.SetActive(false);
    }

    public void StartEuAch(){
        achEu.SetBool("isActive", true);
        EuArrowOFF.SetActive(true);
        EuArrowON.SetActive(false);
    }
    public void EndEuAch(){
        achEu.SetBool("isActive", false);
        EuArrowON.SetActive(true);
        EuArrowOFF.SetActive(false);
    }

    public void StartAsAch(){
        achAs.SetBool("isActive", true);
        AsArrowOFF.SetActive(true);
        AsArrowON.SetActive(false);
    }
    public void EndAsAch(){
        achAs.SetBool("isActive", false);
        AsArrowON.SetActive(true);
        AsArrowOFF.SetActive(false);
    }

    public void StartAuAch(){
        achAu.SetBool("isActive", true);
        AuArrowOFF.SetActive(true);
        AuArrowON.SetActive(false);
    }
    public void EndAuAch(){
        achAu.SetBool("isActive", false);
        AuArrowON.SetActive(true);
        AuArrowOFF.SetActive(false);
    }
}
