// Does the host's part, as Unity would: builds what the main scene holds, sets the Inspector
// fields, runs frames and presses the buttons a player presses, and prints what the game shows.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Creates the object already inactive. Components added next get no OnEnable until something calls
/// SetActive(true), and until then the player loop gives them no Start or Update.
/// </summary>
static class Program
{
    static GameObject Hidden(string name)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    /// <summary>
    /// Each region starts hidden. Showing it later fires Region_Timer.OnEnable, which zeroes time,
    /// clears stopTime and sets noStar.
    /// </summary>
    static GameObject Region<T>(string name) where T : Region_Timer
    {
        var region = Hidden(name);
        region.AddComponent<T>();
        return region;
    }

    /// <summary>
    /// Runs seconds / 0.1 frames of 0.1 s each, so 12.5 gives 125 and 0.3 gives 3. Rounding stops a
    /// float quotient that is a hair off a whole number from adding or dropping a frame.
    /// </summary>
    static void Frames(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / 0.1f); frame++)
        {
            PlayerLoop.RunFrame(0.1f);
        }
    }

    static void Main()
    {
        new GameObject("Defaults").AddComponent<TestMe>();

        // Of the panels Show reports, only mainMenu starts active. The continent and Africa menus
        // are made hidden.
        var ui = new GameObject("UI").AddComponent<UI_Manager>();
        ui.mainMenu = new GameObject("Main menu");
        ui.coutriesMenu = Hidden("Continents");
        ui.AfricalevelMenu = Hidden("Africa levels");
        ui.ActionManager = new GameObject("Codes");
        ui.ActionManager.AddComponent<InputField_Manager>();
        // The order here is shared. The Achievements_Manager gets this array and three star arrays
        // built from it, so index i names the same region in each. Its 21 entries match the
        // 21-long isDone and Ach arrays.
        var regions = new[]
        {
            ui.NorthAfrica = Region<North_Africa>("North Africa"),
            ui.WestAfrica = Region<West_Africa>("West Africa"),
            ui.CentralAfrica = Region<Central_Africa>("Central Africa"),
            ui.EastAfrica = Region<East_Africa>("East Africa"),
            ui.SouthAfrica = Region<South_Africa>("South Africa"),
            ui.NorthAmerica = Region<NorthAmerica>("North America"),
            ui.CentralAmerica = Region<CentralAmerica>("Central America"),
            ui.SouthAmerica = Region<South_America>("South America"),
            ui.CentralEurope = Region<Central_Europe>("Central Europe"),
            ui.EastEurope = Region<East_Europe>("East Europe"),
            ui.SouthEurope = Region<South_Europe>("South Europe"),
            ui.NorthEurope = Region<North_Europe>("North Europe"),
            ui.WestEurope = Region<West_Europe>("West Europe"),
            ui.CentralAsia = Region<Central_Asia>("Central Asia"),
            ui.EastAsia = Region<East_Asia>("East Asia"),
            ui.SouthAsia = Region<South_Asia>("South Asia"),
            ui.NorthAsia = Region<North_Asia>("North Asia"),
            ui.WestAsia = Region<West_Asia>("West Asia"),
            ui.SouthEastAsia = Region<South_East_Asia>("South East Asia"),
            ui.Regions = Region<Regions_Australia>("Australia regions"),
            ui.Oceania = Region<Oceania_Australia>("Oceania"),
        };

        // Only North Africa gets a scoreboard. It is tied to that region's object through manager
        // and has ten Text slots and ten hidden markers, which ShowScores prints.
        var scores = new GameObject("North Africa scoreboard").AddComponent<TopScoreManager>();
        scores.manager = ui.NorthAfrica;
        scores.Nn = Enumerable.Range(1, 10).Select(i => new GameObject("Time " + i).AddComponent<Text>()).ToArray();
        scores.sstar = Enumerable.Range(1, 10).Select(i => Hidden("New score " + i)).ToArray();
        scores.save1 = "s1";
        scores.save2 = "s2";
        scores.save3 = "s3";
        scores.save4 = "s4";
        scores.save5 = "s5";
        scores.save6 = "s6";
        scores.save7 = "s7";
        scores.save8 = "s8";
        scores.save9 = "s9";
        scores.save10 = "s10";

        var stars = new GameObject("Achievements").AddComponent<Achievements_Manager>();
        stars.ScoreBoardsManagers = regions;
        stars.StarsAchMen1 = regions.Select(r => Hidden(r.name + " star 1")).ToArray();
        stars.StarsAchMen2 = regions.Select(r => Hidden(r.name + " star 2")).ToArray();
        stars.StarsAchMen3 = regions.Select(r => Hidden(r.name + " star 3")).ToArray();
        stars.New_Achievement = Hidden("New achievement");
        stars.Achievement = new GameObject("Achievement animation").AddComponent<Animator>();
        stars.Star1 = Hidden("Popup star 1");
        stars.Star2 = Hidden("Popup star 2");
        stars.Star3 = Hidden("Popup star 3");
        stars.sFloats = new float[10];
        stars.isDone = new bool[21];
        stars.Ach1 = new bool[21];
        stars.Ach2 = new bool[21];
        stars.Ach3 = new bool[21];

        // Everything Show can list: the three menus, then the 21 regions in array order.
        var panels = new[] { ui.mainMenu, ui.coutriesMenu, ui.AfricalevelMenu }.Concat(regions).ToArray();
        void Show(string step)
        {
            Console.WriteLine(step);
            Console.WriteLine("  showing: " + string.Join(", ", panels.Where(p => p.activeSelf).Select(p => p.name)));
        }
        void ShowScores()
        {
            Console.WriteLine("  best times: " + string.Join(" | ", scores.Nn.Select(t => t.text)));
            Console.WriteLine("  new score star: " + string.Join(", ", scores.sstar.Where(s => s.activeSelf).Select(s => s.name)));
            var earned = stars.StarsAchMen1.Concat(stars.StarsAchMen2).Concat(stars.StarsAchMen3).Where(s => s.activeSelf);
            Console.WriteLine("  region stars: " + string.Join(", ", earned.Select(s => s.name)));
            Console.WriteLine("  achievement popup: " + (stars.New_Achievement.activeSelf ? "shown" : "hidden"));
        }

        // The North_Africa component is the Region_Timer whose time each run prints.
        var clock = ui.NorthAfrica.GetComponent<North_Africa>();
        void PlayNorthAfrica(string step, float seconds)
        {
            // When this shows the region's object, OnEnable restarts the clock from 0, so each
            // call begins a new run.
            ui.northAfrica();
            Frames(seconds);
            // The level's play would end the run here.
            clock.stopTime = true;
            // In a frame with stopTime set, time stays as it is, while every other active Update
            // still runs once.
            Frames(0.1f);
            Show(step + ", ran " + clock.time.ToString("f2") + " s");
            ShowScores();
        }

        // Five frames run first, so every active behaviour has had Start and Update before the
        // first press.
        Frames(0.5f);
        Show("Start");
        ui.Conutries();
        Frames(0.3f);
        Show("Pressed Countries");
        ui.AfricaLevels();
        Frames(0.3f);
        Show("Pressed Africa");

        // 125 frames of 0.1 s pass before the stop, so the clock reads about 12.50. A float sum
        // may land slightly off.
        PlayNorthAfrica("Pressed North Africa", 12.5f);

        ui.BackToMenuAfrica();
        Frames(3.5f);
        Show("Pressed Back");
        ShowScores();

        // 83 frames make a run of about 8.30 s, shorter than the first run's 12.50 s, on the same
        // scoreboard.
        PlayNorthAfrica("Pressed North Africa again", 8.3f);

        ui.QuitApp();
        // After Quit, RunFrame returns at once, so this frame runs nothing and HasQuit shows
        // whether Quit was reached.
        Frames(0.1f);
        Console.WriteLine("Pressed Quit: " + (PlayerLoop.HasQuit ? "the game has quit" : "still running"));
    }
}
