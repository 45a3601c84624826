/*
 * Drives the menu components through their public methods and checks which GameObjects are active
 * afterwards. Menus fills every public GameObject field of a UI_Manager by reflection, and Field
 * reads one back by name, so theory rows can name buttons and panels as strings. Time moves only
 * in 0.05 s frames through PlayerLoop.RunFrame or Run, so each delay is pinned between two checks.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    // A UI_Manager whose every menu and region object is named after its field.
    static UI_Manager Menus()
    {
        // GetFields() with no flags returns only public fields. Each new GameObject starts active,
        // so a test that needs a panel off must switch it off itself.
        var ui = Add<UI_Manager>("UI");
        foreach (var field in typeof(UI_Manager).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            field.SetValue(ui, new GameObject(field.Name));
        }
        // ActionManager is one of the objects just made; its InputField_Manager holds
        // numberOfTheAction, which the eye test sets.
        ui.ActionManager.AddComponent<InputField_Manager>();
        ui.BackImage = new[] { Hidden("Back0"), Hidden("Back1"), Hidden("Back2") };
        return ui;
    }

    /// <summary>
    /// A name that is not a public field makes GetField return null and this call throw, so every
    /// row name must match a field exactly as spelt.
    /// </summary>
    static GameObject Field(UI_Manager ui, string name) => (GameObject)typeof(UI_Manager).GetField(name).GetValue(ui);

    /// <summary>
    /// Each row gives the button method, the panel that must end up shown and the panels that must
    /// end up hidden.
    /// </summary>
    [Theory]
    [InlineData("Conutries", "coutriesMenu", "mainMenu")]
    [InlineData("BackToMenuFromCountries", "mainMenu", "coutriesMenu")]
    [InlineData("AfricaLevels", "AfricalevelMenu", "coutriesMenu")]
    [InlineData("AmericaLevels", "AmericalevelMenu", "coutriesMenu")]
    [InlineData("EuropeLevels", "EuropelevelMenu", "coutriesMenu")]
    [InlineData("AsiaLevels", "AsialevelMenu", "coutriesMenu")]
    [InlineData("AustraliaLevels", "AustralialevelMenu", "coutriesMenu")]
    [InlineData("BackToCountriesFromAfrica", "coutriesMenu", "AfricalevelMenu")]
    [InlineData("BackToCountriesFromAmerica", "coutriesMenu", "AmericalevelMenu")]
    [InlineData("BackToCountriesFromEurope", "coutriesMenu", "EuropelevelMenu")]
    [InlineData("BackToCountriesFromAsia", "coutriesMenu", "AsialevelMenu")]
    [InlineData("BackToCountriesFromAustralia", "coutriesMenu", "AustralialevelMenu")]
    [InlineData("northAfrica", "NorthAfrica", "AfricalevelMenu")]
    [InlineData("westAfrica", "WestAfrica", "AfricalevelMenu")]
    [InlineData("centralAfrica", "CentralAfrica", "AfricalevelMenu")]
    [InlineData("eastAfrica", "EastAfrica", "AfricalevelMenu")]
    [InlineData("southAfrica", "SouthAfrica", "AfricalevelMenu")]
    [InlineData("northAmerica", "NorthAmerica", "AmericalevelMenu")]
    [InlineData("centralAmerica", "CentralAmerica", "AmericalevelMenu")]
    [InlineData("southAmerica", "SouthAmerica", "AmericalevelMenu")]
    [InlineData("northEurope", "NorthEurope", "EuropelevelMenu")]
    [InlineData("westEurope", "WestEurope", "EuropelevelMenu")]
    [InlineData("centralEurope", "CentralEurope", "EuropelevelMenu")]
    [InlineData("eastEurope", "EastEurope", "EuropelevelMenu")]
    [InlineData("southEurope", "SouthEurope", "EuropelevelMenu")]
    [InlineData("northAsia", "NorthAsia", "AsialevelMenu")]
    [InlineData("westAsia", "WestAsia", "AsialevelMenu")]
    [InlineData("centralAsia", "CentralAsia", "AsialevelMenu")]
    [InlineData("eastAsia", "EastAsia", "AsialevelMenu")]
    [InlineData("southAsia", "SouthAsia", "AsialevelMenu")]
    [InlineData("southEastAsia", "SouthEastAsia", "AsialevelMenu")]
    [InlineData("RegionsAustralia", "Regions", "AustralialevelMenu")]
    [InlineData("OceaniaAustralia", "Oceania", "AustralialevelMenu")]
    [InlineData("BackToMenuAfrica", "AfricalevelMenu", "NorthAfrica", "WestAfrica", "CentralAfrica", "EastAfrica", "SouthAfrica")]
    [InlineData("BackToMenuAmerica", "AmericalevelMenu", "NorthAmerica", "CentralAmerica", "SouthAmerica")]
    [InlineData("BackToMenuEurope", "EuropelevelMenu", "NorthEurope", "WestEurope", "CentralEurope", "EastEurope", "SouthEurope")]
    [InlineData("BackToMenuAsia", "AsialevelMenu", "NorthAsia", "WestAsia", "CentralAsia", "EastAsia", "SouthAsia", "SouthEastAsia")]
    [InlineData("BackToMenuAustralia", "AustralialevelMenu", "Regions", "Oceania")]
    public void A_menu_button_switches_panels_0_2_s_after_the_click(string button, string shown, params string[] hidden)
    {
        var ui = Menus();
        // The target starts off while every other panel starts on, so both sides of the switch can
        // be seen changing.
        Field(ui, shown).SetActive(false);
        PlayerLoop.RunFrame(0.05f);

        // Invoke with null arguments only fits a public parameterless method named as the row's
        // button string.
        typeof(UI_Manager).GetMethod(button).Invoke(ui, null);
        // 0.15 / 0.05 rounds to 3 frames, and at 0.15 s nothing has changed yet.
        Run(0.15f);
        Assert.False(Field(ui, shown).activeSelf);
        Assert.All(hidden, name => Assert.True(Field(ui, name).activeSelf));

        // Two more frames make 5, or 0.25 s, and the switch is done, so it lands after 0.15 s and
        // by 0.25 s from the call.
        Run(0.1f);
        Assert.True(Field(ui, shown).activeSelf);
        Assert.All(hidden, name => Assert.False(Field(ui, name).activeSelf));
    }

    [Theory]
    [InlineData("Africa", "NorthAfrica", "WestAfrica", "CentralAfrica", "EastAfrica", "SouthAfrica")]
    [InlineData("America", "NorthAmerica", "CentralAmerica", "SouthAmerica")]
    [InlineData("Europe", "NorthEurope", "WestEurope", "CentralEurope", "EastEurope", "SouthEurope")]
    [InlineData("Asia", "NorthAsia", "WestAsia", "CentralAsia", "EastAsia", "SouthAsia", "SouthEastAsia")]
    [InlineData("Australia", "Regions", "Oceania")]
    public void TurnThemAllOff_hides_every_region_of_the_continent_after_0_19_s(string continent, params string[] regions)
    {
        var ui = Menus();
        PlayerLoop.RunFrame(0.05f);

        // For example, "Asia" calls TurnThemAllOff_Asia.
        typeof(UI_Manager).GetMethod("TurnThemAllOff_" + continent).Invoke(ui, null);
        Run(0.15f);
        Assert.All(regions, name => Assert.True(Field(ui, name).activeSelf));

        // The regions are still on after 3 frames and off after a fourth, so the hide lands
        // between 0.15 s and 0.2 s.
        Run(0.05f);
        Assert.All(regions, name => Assert.False(Field(ui, name).activeSelf));
    }

    [Fact]
    public void The_eye_shows_the_background_of_the_code_in_force_and_the_globe_hides_it()
    {
        var ui = Menus();
        // With 2 here, the asserts expect BackImage[2] to be the background that ForEye shows and
        // ForGlobe hides.
        ui.ActionManager.GetComponent<InputField_Manager>().numberOfTheAction = 2;
        PlayerLoop.RunFrame(0.05f);

        // No frame runs between the call and the checks, so the change is immediate.
        ui.ForEye();
        Assert.True(ui.BackImage[2].activeSelf);
        Assert.True(ui.Globe.activeSelf);
        Assert.False(ui.Eye.activeSelf);

        ui.ForGlobe();
        Assert.False(ui.BackImage[2].activeSelf);
        Assert.False(ui.Globe.activeSelf);
        Assert.True(ui.Eye.activeSelf);
    }

    [Fact]
    public void Quit_ends_the_player()
    {
        var ui = Menus();
        PlayerLoop.RunFrame(0.05f);

        ui.QuitApp();
        // Taken after QuitApp and before the next frame. Equality afterwards shows that this frame
        // does not advance game time once HasQuit is set.
        var time = Time.time;
        PlayerLoop.RunFrame(0.05f);

        Assert.True(PlayerLoop.HasQuit);
        Assert.Equal(time, Time.time);
    }

    [Fact]
    public void The_achievements_menu_swaps_with_the_main_menu_after_0_2_s()
    {
        var menu = Add<Achievements_Menu>("Menu");
        menu.MainMenu = new GameObject("Main");
        menu.AchMenu = Hidden("Achievements");

        menu.ShowAchievements();
        // Run(0.25f) is 5 frames. Only the state at 0.25 s is checked, not the moment of the swap.
        Run(0.25f);
        Assert.True(menu.AchMenu.activeSelf);
        Assert.False(menu.MainMenu.activeSelf);

        menu.ExitAchMenu();
        Run(0.25f);
        Assert.False(menu.AchMenu.activeSelf);
        Assert.True(menu.MainMenu.activeSelf);
    }

    /// <summary>
    /// For example, "Af" reads achAf, AfArrowON and AfArrowOFF, and calls StartAfAch then EndAfAch.
    /// </summary>
    [Theory]
    [InlineData("Af")]
    [InlineData("Am")]
    [InlineData("Eu")]
    [InlineData("As")]
    [InlineData("Au")]
    public void An_achievement_panel_opens_and_closes_with_its_arrows(string continent)
    {
        var panels = Add<TrImage_Activation>("Panels");
        // DeclaredOnly keeps to fields declared on TrImage_Activation itself. Animator fields get
        // an Animator on a fresh object and the rest get the GameObject, so SetValue throws if
        // another declared public field has a different type.
        foreach (var field in typeof(TrImage_Activation).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            var gameObject = new GameObject(field.Name);
            field.SetValue(panels, field.FieldType == typeof(Animator) ? gameObject.AddComponent<Animator>() : gameObject);
        }
        var animator = (Animator)typeof(TrImage_Activation).GetField("ach" + continent).GetValue(panels);
        var arrowOn = (GameObject)typeof(TrImage_Activation).GetField(continent + "ArrowON").GetValue(panels);
        var arrowOff = (GameObject)typeof(TrImage_Activation).GetField(continent + "ArrowOFF").GetValue(panels);

        typeof(TrImage_Activation).GetMethod("Start" + continent + "Ach").Invoke(panels, null);
        // Checked with no frame run, so Start sets isActive and swaps the arrows at once, and End
        // reverses both.
        Assert.True(animator.GetBool("isActive"));
        Assert.True(arrowOff.activeSelf);
        Assert.False(arrowOn.activeSelf);

        typeof(TrImage_Activation).GetMethod("End" + continent + "Ach").Invoke(panels, null);
        Assert.False(animator.GetBool("isActive"));
        Assert.True(arrowOn.activeSelf);
        Assert.False(arrowOff.activeSelf);
    }

    [Fact]
    public void The_transition_image_hides_itself_about_a_second_after_it_shows()
    {
        var panels = Add<TrImage_Activation>("Panels");
        panels.TransitionImage = Hidden("Transition");
        panels.TransitionImage.AddComponent<Transition_Image>();

        panels.ActivateTransition();
        // After 18 frames, 0.9 s, the image is still on; after 24 frames, 1.2 s, it is off. So it
        // hides between those two times after ActivateTransition.
        Run(0.9f);
        Assert.True(panels.TransitionImage.activeSelf);

        Run(0.3f);
        Assert.False(panels.TransitionImage.activeSelf);
    }

    [Fact]
    public void The_splash_image_hides_itself_2_3_s_after_start()
    {
        var splash = Add<MainMenu_Image>("Splash");

        // Nothing is called on the splash. It is on after 44 frames, 2.2 s, and off after 50, 2.5
        // s.
        Run(2.2f);
        Assert.True(splash.gameObject.activeSelf);

        Run(0.3f);
        Assert.False(splash.gameObject.activeSelf);
    }

    /// <summary>
    /// The effects named Rain and Snow start hidden, as do the menu and the globe; the book starts
    /// on.
    /// </summary>
    static InputField_Manager Codes()
    {
        var codes = Add<InputField_Manager>("Codes");
        codes.CodeActions = new[] { Hidden("Rain"), Hidden("Snow") };
        codes.enteredText = Add<Text>("Entered");
        codes.codeMenu = Hidden("CodeMenu");
        codes.Globe = Hidden("Globe");
        codes.Book = new GameObject("Book");
        return codes;
    }

    [Fact]
    public void A_typed_code_switches_on_its_effect_and_reset_switches_all_off()
    {
        var codes = Codes();
        codes.ShowCodeMenu();
        Assert.True(codes.codeMenu.activeSelf);

        // "Snow" is the string given as the name of CodeActions[1]. The asserts expect that index
        // on, numberOfTheAction set to 1, the globe shown and the book hidden.
        codes.enteredText.text = "Snow";
        codes.CheckCode();
        Assert.False(codes.CodeActions[0].activeSelf);
        Assert.True(codes.CodeActions[1].activeSelf);
        Assert.Equal(1, codes.numberOfTheAction);
        Assert.True(codes.Globe.activeSelf);
        Assert.False(codes.Book.activeSelf);

        codes.ResetEffects();
        codes.HideCodeMenu();
        Assert.All(codes.CodeActions, action => Assert.False(action.activeSelf));
        Assert.False(codes.Globe.activeSelf);
        Assert.True(codes.Book.activeSelf);
        Assert.False(codes.codeMenu.activeSelf);
    }

    [Fact]
    public void A_code_that_matches_nothing_leaves_every_effect_off_and_globe_and_book_as_they_were()
    {
        var codes = Codes();
        // Rain starts on, so the assert below shows that a non-matching code still switches it
        // off.
        codes.CodeActions[0].SetActive(true);

        // This differs from "Snow" only in case and matches nothing, so matching is
        // case-sensitive.
        codes.enteredText.text = "snow";
        codes.CheckCode();

        Assert.All(codes.CodeActions, action => Assert.False(action.activeSelf));
        Assert.False(codes.Globe.activeSelf);
        Assert.True(codes.Book.activeSelf);
    }
}
