/*
 * Drives a menu hierarchy by switching GameObjects on and off: main menu, then the continent list,
 * then a continent's level menu, then one region panel. Each public, parameterless method starts a
 * coroutine that waits 0.2 s, or 0.19 s for the TurnThemAllOff group, before it changes anything,
 * so the swap happens a moment after the call rather than on the same frame. The open and back
 * methods pair up: an open method hides the menu it came from and shows the next one, and the
 * matching back method reverses that. The one piece of shared mutable state is actionNb, which
 * Update copies every frame from an InputField_Manager. The Eye and Globe toggles use it to choose
 * which BackImage entry to show or hide.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;

public class UI_Manager : MonoBehaviour
{
    [Header("Menus")]
    public GameObject mainMenu;
    /// <summary>
    /// The continent selection screen. Conutries and every BackToCountriesFrom method turn it on,
    /// and Menu methods and every continent Levels method turn it off.
    /// </summary>
    public GameObject coutriesMenu;
    /// <summary>
    /// The five continent level menus. Each one is hidden when one of its region panels is opened,
    /// and shown again by the matching BackToMenu method.
    /// </summary>
    public GameObject AfricalevelMenu;
    public GameObject AmericalevelMenu;
    public GameObject EuropelevelMenu;
    public GameObject AsialevelMenu;
    public GameObject AustralialevelMenu;

    [Header("Africa")]
    public GameObject NorthAfrica;
    public GameObject WestAfrica;
    public GameObject CentralAfrica;
    public GameObject EastAfrica;
    public GameObject SouthAfrica;

    [Header("America")]
    public GameObject NorthAmerica;
    public GameObject CentralAmerica;
    public GameObject SouthAmerica;

    [Header("Europe")]
    public GameObject NorthEurope;
    public GameObject WestEurope;
    public GameObject CentralEurope;
    public GameObject EastEurope;
    public GameObject SouthEurope;

    [Header("Asia")]
    public GameObject NorthAsia;
    public GameObject WestAsia;
    public GameObject CentralAsia;
    public GameObject EastAsia;
    public GameObject SouthAsia;
    public GameObject SouthEastAsia;

    [Header("Australia")]
    public GameObject Regions;
    public GameObject Oceania;

    [Header("Animation")]
    public Animator ImageFade;
    public Animator CamZoom;

    [Header("Background Buttons")]
    public GameObject Eye;
    public GameObject Globe;
    /// <summary>
    /// Indexed by actionNb in ForEye and ForGlobe. actionNb must lie between 0 and BackImage.Length
    /// - 1 when either is called, or the array access throws IndexOutOfRangeException.
    /// </summary>
    public GameObject[] BackImage;

    public GameObject ActionManager;
    /// <summary>
    /// Overwritten on every frame by Update, so a value set in the Inspector only lasts until the
    /// first Update runs.
    /// </summary>
    public int actionNb;

    [Header("Variables")]
    public bool canLoad;

    void Update()
    {
        // Looks up the component on every frame. If ActionManager is unassigned or has no
        // InputField_Manager, this throws a NullReferenceException on every frame and actionNb
        // keeps its last value.
        actionNb = ActionManager.GetComponent<InputField_Manager>().numberOfTheAction;
    }

    // Turn other states off
    #region
    public void TurnThemAllOff_Africa()
    {
        // Returns at once. The panels are hidden later by the coroutine, not during this call.
        StartCoroutine(TTAO_Africa());
    }

    IEnumerator TTAO_Africa()
    {
        // 0.19 s is slightly shorter than the 0.2 s used by the open methods. If this and, say,
        // northAfrica are called on the same frame, all Africa panels go off at 0.19 s and
        // NorthAfrica comes on at 0.2 s, so it stays visible. With frames longer than 0.01 s both
        // coroutines can resume on the same frame, and the outcome then depends on their resume
        // order. WaitForSeconds uses scaled time, so with Time.timeScale at 0 none of these
        // coroutines ever resume.
        yield return new WaitForSeconds(0.19f);
        NorthAfrica.SetActive(false);
        WestAfrica.SetActive(false);
        CentralAfrica.SetActive(false);
        EastAfrica.SetActive(false);
        SouthAfrica.SetActive(false);
    }

    public void TurnThemAllOff_America()
    {
        StartCoroutine(TTAO_America());
    }

    IEnumerator TTAO_America()
    {
        yield return new WaitForSeconds(0.19f);
        NorthAmerica.SetActive(false);
        CentralAmerica.SetActive(false);
        SouthAmerica.SetActive(false);
    }

    public void TurnThemAllOff_Europe()
    {
        StartCoroutine(TTAO_Europe());
    }

    IEnumerator TTAO_Europe()
    {
        yield return new WaitForSeconds(0.19f);
        NorthEurope.SetActive(false);
        WestEurope.SetActive(false);
        CentralEurope.SetActive(false);
        EastEurope.SetActive(false);
        SouthEurope.SetActive(false);
    }

    public void TurnThemAllOff_Asia()
    {
        StartCoroutine(TTAO_Asia());
    }

    IEnumerator TTAO_Asia()
    {
        yield return new WaitForSeconds(0.19f);
        NorthAsia.SetActive(false);
        WestAsia.SetActive(false);
        CentralAsia.SetActive(false);
        EastAsia.SetActive(false);
        SouthAsia.SetActive(false);
        SouthEastAsia.SetActive(false);
    }

    public void TurnThemAllOff_Australia()
    {
        StartCoroutine(TTAO_Australia());
    }

    IEnumerator TTAO_Australia()
    {
        yield return new WaitForSeconds(0.19f);
        Regions.SetActive(false);
        Oceania.SetActive(false);
    }
    #endregion

    // Navigation between UI
    #region
    public void QuitApp()
    {
        // Application.Quit has no effect when running inside the Unity editor; it only closes a
        // built player.
        Application.Quit();
    }

    public void BackToMenuFromCountries()
    {
        // Each call starts its own coroutine. A double click starts two, but both set the same
        // states, so the end result is the same.
        StartCoroutine(TTA_BTMFC());
    }
    IEnumerator TTA_BTMFC()
    {
        yield return new WaitForSeconds(0.2f);
        // The target is activated before the current menu is deactivated, on the same frame, so no
        // frame shows neither menu.
        mainMenu.SetActive(true);
        coutriesMenu.SetActive(false);
    }

    public void BackToCountriesFromAfrica()
    {
        StartCoroutine(TTA_BTCFAf());
    }
    /// <summary>
    /// Same pattern for every BackToCountriesFrom coroutine: show the continent list and hide only
    /// the named continent's level menu. Region panels of that continent are left as they are.
    /// </summary>
    IEnumerator TTA_BTCFAf()
    {
        yield return new WaitForSeconds(0.2f);
        coutriesMenu.SetActive(true);
        AfricalevelMenu.SetActive(false);
    }

    public void BackToCountriesFromAmerica()
    {
        StartCoroutine(TTA_BTCFAm());
    }
    IEnumerator TTA_BTCFAm()
    {
        yield return new WaitForSeconds(0.2f);
        coutriesMenu.SetActive(true);
        AmericalevelMenu.SetActive(false);
    }

    public void BackToCountriesFromEurope()
    {
        StartCoroutine(TTA_BTCFEu());
    }
    IEnumerator TTA_BTCFEu()
    {
        yield return new WaitForSeconds(0.2f);
        coutriesMenu.SetActive(true);
        EuropelevelMenu.SetActive(false);
    }

    public void BackToCountriesFromAsia()
    {
        StartCoroutine(TTA_BTCFAs());
    }
    IEnumerator TTA_BTCFAs()
    {
        yield return new WaitForSeconds(0.2f);
        coutriesMenu.SetActive(true);
        AsialevelMenu.SetActive(false);
    }

    public void BackToCountriesFromAustralia()
    {
        StartCoroutine(TTA_BTCFAu());
    }

    IEnumerator TTA_BTCFAu()
    {
        yield return new WaitForSeconds(0.2f);
        coutriesMenu.SetActive(true);
        AustralialevelMenu.SetActive(false);
    }


    /// <summary>
    /// Forward step from the main menu to the continent list, the reverse of
    /// BackToMenuFromCountries.
    /// </summary>
    public void Conutries()
    {
        StartCoroutine(TTA_Conutries());
    }
    IEnumerator TTA_Conutries()
    {
        yield return new WaitForSeconds(0.2f);
        coutriesMenu.SetActive(true);
        mainMenu.SetActive(false);
    }

    public void AfricaLevels()
    {
        StartCoroutine(TTA_AfL());
    }
    /// <summary>
    /// Same pattern for every continent Levels coroutine: show that continent's level menu and hide
    /// the continent list.
    /// </summary>
    IEnumerator TTA_AfL()
    {
        yield return new WaitForSeconds(0.2f);
        AfricalevelMenu.SetActive(true);
        coutriesMenu.SetActive(false);
    }

    public void AmericaLevels()
    {
        StartCoroutine(TTA_AmL());
    }
    IEnumerator TTA_AmL()
    {
        yield return new WaitForSeconds(0.2f);
        AmericalevelMenu.SetActive(true);
        coutriesMenu.SetActive(false);
    }

    public void EuropeLevels()
    {
        StartCoroutine(TTA_EuL());
    }
    IEnumerator TTA_EuL()
    {
        yield return new WaitForSeconds(0.2f);
        EuropelevelMenu.SetActive(true);
        coutriesMenu.SetActive(false);
    }

    public void AsiaLevels()
    {
        StartCoroutine(TTA_AsL());
    }
    IEnumerator TTA_AsL()
    {
        yield return new WaitForSeconds(0.2f);
        AsialevelMenu.SetActive(true);
        coutriesMenu.SetActive(false);
    }

    public void AustraliaLevels()
    {
        StartCoroutine(TTA_AuL());
    }
    IEnumerator TTA_AuL()
    {
        yield return new WaitForSeconds(0.2f);
        AustralialevelMenu.SetActive(true);
        coutriesMenu.SetActive(false);
    }

    public void northAfrica()
    {
        StartCoroutine(TTA_nAf());
    }
    /// <summary>
    /// Same pattern for every region-opening coroutine: hide the continent's level menu and turn on
    /// a single region panel. The continent list is not touched here, since it was already hidden
    /// when the level menu opened.
    /// </summary>
    IEnumerator TTA_nAf()
    {
        yield return new WaitForSeconds(0.2f);
        AfricalevelMenu.SetActive(false);
        NorthAfrica.SetActive(true);
    }

    public void westAfrica()
    {
        StartCoroutine(TTA_wAf());
    }
    IEnumerator TTA_wAf()
    {
        yield return new WaitForSeconds(0.2f);
        AfricalevelMenu.SetActive(false);
        WestAfrica.SetActive(true);
    }

    public void centralAfrica()
    {
        StartCoroutine(TTA_cAf());
    }
    IEnumerator TTA_cAf()
    {
        yield return new WaitForSeconds(0.2f);
        AfricalevelMenu.SetActive(false);
        CentralAfrica.SetActive(true);
    }

    public void eastAfrica()
    {
        StartCoroutine(TTA_eAf());
    }
    IEnumerator TTA_eAf()
    {
        yield return new WaitForSeconds(0.2f);
        AfricalevelMenu.SetActive(false);
        EastAfrica.SetActive(true);
    }

    public void southAfrica()
    {
        StartCoroutine(TTA_sAf());
    }
    IEnumerator TTA_sAf()
    {
        yield return new WaitForSeconds(0.2f);
        AfricalevelMenu.SetActive(false);
        SouthAfrica.SetActive(true);
    }

    public void northAmerica()
    {
        StartCoroutine(TTA_nAm());
    }
    IEnumerator TTA_nAm()
    {
        yield return new WaitForSeconds(0.2f);
        AmericalevelMenu.SetActive(false);
        NorthAmerica.SetActive(true);
    }

    public void centralAmerica()
    {
        StartCoroutine(TTA_cAm());
    }
    IEnumerator TTA_cAm()
    {
        yield return new WaitForSeconds(0.2f);
        AmericalevelMenu.SetActive(false);
        CentralAmerica.SetActive(true);
    }

    public void southAmerica()
    {
        StartCoroutine(TTA_sAm());
    }
    IEnumerator TTA_sAm()
    {
        yield return new WaitForSeconds(0.2f);
        AmericalevelMenu.SetActive(false);
        SouthAmerica.SetActive(true);
    }

    public void northEurope()
    {
        StartCoroutine(TTA_nEu());
    }
    IEnumerator TTA_nEu()
    {
        yield return new WaitForSeconds(0.2f);
        EuropelevelMenu.SetActive(false);
        NorthEurope.SetActive(true);
    }

    public void westEurope()
    {
        StartCoroutine(TTA_wEu());
    }
    IEnumerator TTA_wEu()
    {
        yield return new WaitForSeconds(0.2f);
        EuropelevelMenu.SetActive(false);
        WestEurope.SetActive(true);
    }

    public void centralEurope()
    {
        StartCoroutine(TTA_cEu());
    }
    IEnumerator TTA_cEu()
    {
        yield return new WaitForSeconds(0.2f);
        EuropelevelMenu.SetActive(false);
        CentralEurope.SetActive(true);
    }

    public void eastEurope()
    {
        StartCoroutine(TTA_eEu());
    }
    IEnumerator TTA_eEu()
    {
        yield return new WaitForSeconds(0.2f);
        EuropelevelMenu.SetActive(false);
        EastEurope.SetActive(true);
    }

    public void southEurope()
    {
        StartCoroutine(TTA_sEu());
    }
    IEnumerator TTA_sEu()
    {
        yield return new WaitForSeconds(0.2f);
        EuropelevelMenu.SetActive(false);
        SouthEurope.SetActive(true);
    }

    public void northAsia()
    {
        StartCoroutine(TTA_nAs());
    }
    IEnumerator TTA_nAs()
    {
        yield return new WaitForSeconds(0.2f);
        AsialevelMenu.SetActive(false);
        NorthAsia.SetActive(true);
    }

    public void westAsia()
    {
        StartCoroutine(TTA_wAs());
    }
    IEnumerator TTA_wAs()
    {
        yield return new WaitForSeconds(0.2f);
        AsialevelMenu.SetActive(false);
        WestAsia.SetActive(true);
    }

    public void centralAsia()
    {
        StartCoroutine(TTA_cAs());
    }
    IEnumerator TTA_cAs()
    {
        yield return new WaitForSeconds(0.2f);
        AsialevelMenu.SetActive(false);
        CentralAsia.SetActive(true);
    }

    public void eastAsia()
    {
        StartCoroutine(TTA_eAs());
    }
    IEnumerator TTA_eAs()
    {
        yield return new WaitForSeconds(0.2f);
        AsialevelMenu.SetActive(false);
        EastAsia.SetActive(true);
    }

    public void southAsia()
    {
        StartCoroutine(TTA_sAs());
    }
    IEnumerator TTA_sAs()
    {
        yield return new WaitForSeconds(0.2f);
        AsialevelMenu.SetActive(false);
        SouthAsia.SetActive(true);
    }

    public void southEastAsia()
    {
        StartCoroutine(TTA_seAs());
    }
    IEnumerator TTA_seAs()
    {
        yield return new WaitForSeconds(0.2f);
        AsialevelMenu.SetActive(false);
        SouthEastAsia.SetActive(true);
    }

    /// <summary>
    /// The Australia group uses two panels, Regions and Oceania, instead of compass regions, but it
    /// follows the same open and back pattern.
    /// </summary>
    public void RegionsAustralia()
    {
        StartCoroutine(TTA_RgAu());
    }
    IEnumerator TTA_RgAu()
    {
        yield return new WaitForSeconds(0.2f);
        AustralialevelMenu.SetActive(false);
        Regions.SetActive(true);
    }

    public void OceaniaAustralia()
    {
        StartCoroutine(TTA_OcAu());
    }
    IEnumerator TTA_OcAu()
    {
        yield return new WaitForSeconds(0.2f);
        AustralialevelMenu.SetActive(false);
        Oceania.SetActive(true);
    }

    //Back to levels
    public void BackToMenuAfrica()
    {
        // Reverse of a region-opening method. It hides every region of the continent, not only the
        // one that was opened, so it returns to the level menu from whichever panel is showing.
        StartCoroutine(TTA_BTMAf());
    }
    
    /// <summary>
    /// Brings back the level menu and clears all five Africa regions in a single frame. Running it
    /// when no region is active still just shows the level menu.
    /// </summary>
    IEnumerator TTA_BTMAf()
    {
        yield return new WaitForSeconds(0.2f);
        AfricalevelMenu.SetActive(true);
        NorthAfrica.SetActive(false);
        WestAfrica.SetActive(false);
        CentralAfrica.SetActive(false);
        EastAfrica.SetActive(false);
        SouthAfrica.SetActive(false);
    }

    public void BackToMenuAmerica()
    {
        StartCoroutine(TTA_BTMAm());
    }

    IEnumerator TTA_BTMAm()
    {
        yield return new WaitForSeconds(0.2f);
        AmericalevelMenu.SetActive(true);
        NorthAmerica.SetActive(false);
        CentralAmerica.SetActive(false);
        SouthAmerica.SetActive(false);
    }

    public void BackToMenuEurope()
    {
        StartCoroutine(TTA_BTME());
    }

    /// <summary>
    /// The panels are switched off in a different order than they are declared, which is harmless
    /// because they all change on the same frame.
    /// </summary>
    IEnumerator TTA_BTME()
    {
        yield return new WaitForSeconds(0.2f);
        EuropelevelMenu.SetActive(true);
        NorthEurope.SetActive(false);
        CentralEurope.SetActive(false);
        SouthEurope.SetActive(false);
        WestEurope.SetActive(false);
        EastEurope.SetActive(false);
    }

    public void BackToMenuAsia()
    {
        StartCoroutine(TTA_BTMAs());
    }
    IEnumerator TTA_BTMAs()
    {
        yield return new WaitForSeconds(0.2f);
        AsialevelMenu.SetActive(true);
        WestAsia.SetActive(false);
        EastAsia.SetActive(false);
        CentralAsia.SetActive(false);
        NorthAsia.SetActive(false);
        SouthAsia.SetActive(false);
        SouthEastAsia.SetActive(false);
    }

    public void BackToMenuAustralia()
    {
        StartCoroutine(TTA_BTMAu());
    }
    IEnumerator TTA_BTMAu()
    {
        yield return new WaitForSeconds(0.2f);
        AustralialevelMenu.SetActive(true);
        Regions.SetActive(false);
        Oceania.SetActive(false);
    }
    #endregion

    // Back Buttons
    #region
    public void ForEye()
    {
        // Swaps the Eye button for the Globe button and shows the back image chosen by actionNb at
        // the moment of the click.
        Globe.SetActive(true);
        Eye.SetActive(false);
        BackImage[actionNb].SetActive(true);
    }

    /// <summary>
    /// Undoes ForEye, but it hides BackImage[actionNb] using the current value. For example, if
    /// ForEye ran with actionNb 2 and actionNb has since become 3, this hides BackImage[3] and
    /// BackImage[2] stays active.
    /// </summary>
    public void ForGlobe()
    {
        Eye.SetActive(true);
        Globe.SetActive(false);
        BackImage[actionNb].SetActive(false);
    }
    #endregion
}
