/*
 * Checks the scoreboard, achievement and first-start behaviour through PlayerPrefs and active
 * flags. Board builds a hidden region with its clock beside a scoreboard whose fields are set
 * through dynamic, because the board types differ, and Play restarts that clock, lets it run and
 * stops it. A board keeps ten times under keys prefix1 to prefix10, and a slot holding 1000 reads
 * "unknown". Stars builds all 21 region clocks, in Clocks order, under one Achievements_Manager.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScoreTests : SceneTest
{
    [Fact]
    public void The_next_button_shows_with_a_level_scoreboard_and_leaves_that_level_for_the_next()
    {
        var buttons = Add<ScoreBoard_Buttons>("Buttons");
        buttons.ScoreBoardsAr = new[] { Hidden("Board0"), Hidden("Board1") };
        buttons.GameLevels = new[] { new GameObject("Level0"), Hidden("Level1"), Hidden("Level2") };
        buttons.NextLevelButton = Hidden("Next");

        // Logged captures and drops whatever the frame writes to the console.
        Logged(() => PlayerLoop.RunFrame(0.05f));
        Assert.False(buttons.NextLevelButton.activeSelf);

        // The button follows the board on the next frame, not at the moment the board shows.
        buttons.ScoreBoardsAr[0].SetActive(true);
        Logged(() => PlayerLoop.RunFrame(0.05f));
        Assert.True(buttons.NextLevelButton.activeSelf);

        buttons.NextLVLButton();
        Assert.False(buttons.GameLevels[0].activeSelf);
        Assert.True(buttons.GameLevels[1].activeSelf);
        Assert.False(buttons.GameLevels[2].activeSelf);
    }

    // A closed region object with its run clock, and a scoreboard reading it with keys prefix1..prefix10.
    static dynamic Board(Type board, Type clock, string prefix)
    {
        // The region starts hidden, so its clock does not run until Play or a test turns it on.
        var region = Hidden("Region");
        region.AddComponent(clock);
        dynamic scores = new GameObject("Scoreboard").AddComponent(board);
        scores.manager = region;
        scores.Nn = Enumerable.Range(1, 10).Select(i => Add<Text>("Time" + i)).ToArray();
        scores.sstar = Enumerable.Range(1, 10).Select(i => Hidden("NewScore" + i)).ToArray();
        for (int i = 1; i <= 10; i++)
        {
            // save1 to save10 get the prefix plus the index, so "s" gives "s1" to "s10". The
            // (object) cast keeps SetValue out of dynamic dispatch.
            board.GetField("save" + i).SetValue((object)scores, prefix + i);
        }
        return scores;
    }

    /// <summary>
    /// Every clock type used in Board is found here as a Region_Timer.
    /// </summary>
    static Region_Timer Clock(dynamic scores) => ((GameObject)scores.manager).GetComponent<Region_Timer>();

    // Opens the region, lets its clock run and ends the run as the level's play would.
    static void Play(dynamic scores, float seconds)
    {
        var clock = Clock(scores);
        // Turning the region off and on starts a fresh run: a second Play(scores, 5) records 5.00,
        // not 8.00, and re-enabling also clears lit stars.
        clock.gameObject.SetActive(false);
        clock.gameObject.SetActive(true);
        Run(seconds);
        clock.stopTime = true;
        // One frame with stopTime set lets the board take the time. That frame adds nothing, since
        // a 3 s run records 3.00.
        PlayerLoop.RunFrame(0.05f);
    }

    static string[] Texts(dynamic scores) => ((Text[])scores.Nn).Select(t => t.text).ToArray();

    static int[] LitStars(dynamic scores) =>
        Enumerable.Range(0, 10).Where(i => ((GameObject[])scores.sstar)[i].activeSelf).ToArray();

    [Fact]
    public void A_finished_run_enters_the_top_ten_at_its_rank_and_lights_that_rank_star()
    {
        // With no saveMe, TestMe's first frame writes 1000 to all ten "s" keys, so the board
        // starts with ten empty slots.
        new GameObject("Defaults").AddComponent<TestMe>();
        var scores = Board(typeof(TopScoreManager), typeof(North_Africa), "s");
        PlayerLoop.RunFrame(0.05f);

        Play(scores, 3);
        // The 3 s run fills rank 1, so star index 0 is lit.
        Assert.Equal(new[] { 0 }, LitStars(scores));

        // 5 s is slower than 3 s, so it takes rank 2 and saves to s2; only star 1 stays lit.
        Play(scores, 5);
        Assert.Equal(new[] { "3.00", "5.00" }.Concat(Enumerable.Repeat("unknown", 8)), Texts(scores));
        Assert.Equal(new[] { 1 }, LitStars(scores));
        Assert.Equal(5, PlayerPrefs.GetFloat("s2"), 3);
    }

    [Theory]
    [InlineData(25f, true, "10 20 25 30 40 50 60 70 80 90", 2)]
    [InlineData(95f, true, "10 20 30 40 50 60 70 80 90 95", 9)]
    [InlineData(30f, true, "10 20 30 40 50 60 70 80 90 100", -1)]
    [InlineData(150f, true, "10 20 30 40 50 60 70 80 90 100", -1)]
    [InlineData(25f, false, "10 20 30 40 50 60 70 80 90 100", -1)]
    public void A_stopped_time_shifts_the_slower_ones_down_while_a_tie_a_slower_or_a_running_one_is_not_entered(float time, bool stopped, string expected, int star)
    {
        // Without TestMe, the only times are AfW1 to AfW10, holding 10, 20 and so on up to 100.
        for (int i = 1; i <= 10; i++)
        {
            PlayerPrefs.SetFloat("AfW" + i, i * 10);
        }
        var scores = Board(typeof(TSM_Af_W), typeof(West_Africa), "AfW");
        var clock = Clock(scores);
        clock.gameObject.SetActive(true);
        PlayerLoop.RunFrame(0.05f);

        // Set after a first frame and read on the next. Traced: 25 goes in at index 2, 30 to 90
        // move down one and 100 drops out; 95 takes index 9; 30 ties an entry and 150 is slower
        // than all, so neither enters; a running 25 is not entered either.
        clock.time = time;
        clock.stopTime = stopped;
        PlayerLoop.RunFrame(0.05f);

        Assert.Equal(expected, string.Join(" ", Enumerable.Range(1, 10).Select(i => PlayerPrefs.GetFloat("AfW" + i))));
        Assert.Equal(star < 0 ? new int[0] : new[] { star }, LitStars(scores));
    }

    [Theory]
    [InlineData(typeof(TopScoreManager), typeof(North_Africa))]
    [InlineData(typeof(TSM_Af_W), typeof(West_Africa))]
    [InlineData(typeof(TSM_Af_C), typeof(Central_Africa))]
    [InlineData(typeof(TSM_Af_E), typeof(East_Africa))]
    [InlineData(typeof(TSM_Af_S), typeof(South_Africa))]
    [InlineData(typeof(TSM_Am_N), typeof(NorthAmerica))]
    [InlineData(typeof(TSM_Am_C), typeof(CentralAmerica))]
    [InlineData(typeof(TSM_Am_S), typeof(South_America))]
    [InlineData(typeof(TSM_Eu_C), typeof(Central_Europe))]
    [InlineData(typeof(PredlohaSB), typeof(Central_Europe))]
    [InlineData(typeof(TSM_Eu_E), typeof(East_Europe))]
    [InlineData(typeof(TSM_Eu_S), typeof(South_Europe))]
    [InlineData(typeof(TSM_Eu_N), typeof(North_Europe))]
    [InlineData(typeof(TSM_As_C), typeof(Central_Asia))]
    [InlineData(typeof(TSM_As_E), typeof(East_Asia))]
    [InlineData(typeof(TSM_As_S), typeof(South_Asia))]
    [InlineData(typeof(TSM_As_N), typeof(North_Asia))]
    [InlineData(typeof(TSM_As_W), typeof(West_Asia))]
    [InlineData(typeof(TSM_As_SE), typeof(South_East_Asia))]
    [InlineData(typeof(TSM_Au_R), typeof(Regions_Australia))]
    [InlineData(typeof(TSM_Au_Oc), typeof(Oceania_Australia))]
    public void Each_scoreboard_reads_its_own_region_clock(Type board, Type clock)
    {
        for (int i = 1; i <= 10; i++)
        {
            // All ten slots hold 1000, so any finished run takes rank 1.
            PlayerPrefs.SetFloat("k" + i, 1000);
        }
        var scores = Board(board, clock, "k");
        PlayerLoop.RunFrame(0.05f);

        Play(scores, 0.5f);
        Assert.Equal(new[] { "0.50" }.Concat(Enumerable.Repeat("unknown", 9)), Texts(scores));
        Assert.Equal(new[] { 0 }, LitStars(scores));

        // Re-enabling the region turns the star off and leaves noStar false.
        Clock(scores).gameObject.SetActive(false);
        Clock(scores).gameObject.SetActive(true);
        PlayerLoop.RunFrame(0.05f);
        Assert.Empty(LitStars(scores));
        Assert.False(Clock(scores).noStar);
    }

    // The 21 region objects with their clocks, and the achievements manager over them.
    static Achievements_Manager Stars()
    {
        new GameObject("Defaults").AddComponent<TestMe>();
        var stars = Add<Achievements_Manager>("Achievements");
        // Each object is named after its clock type and starts hidden, in Clocks order, which
        // matches Prefixes index by index.
        stars.ScoreBoardsManagers = Clocks.Select(clock => { var region = Hidden(clock.Name); region.AddComponent(clock); return region; }).ToArray();
        stars.StarsAchMen1 = Enumerable.Range(0, 21).Select(i => Hidden("Menu1Star" + i)).ToArray();
        stars.StarsAchMen2 = Enumerable.Range(0, 21).Select(i => Hidden("Menu2Star" + i)).ToArray();
        stars.StarsAchMen3 = Enumerable.Range(0, 21).Select(i => Hidden("Menu3Star" + i)).ToArray();
        stars.New_Achievement = Hidden("Popup");
        stars.Achievement = Add<Animator>("PopupAnimation");
        stars.Star1 = Hidden("Star1");
        stars.Star2 = Hidden("Star2");
        stars.Star3 = Hidden("Star3");
        stars.sFloats = new float[10];
        stars.isDone = new bool[21];
        stars.Ach1 = new bool[21];
        stars.Ach2 = new bool[21];
        stars.Ach3 = new bool[21];
        // This frame runs start-up, including TestMe's defaults when saveMe is absent.
        PlayerLoop.RunFrame(0.05f);
        return stars;
    }

    static GameObject[] MenuStars(Achievements_Manager stars, int star) =>
        star == 1 ? stars.StarsAchMen1 : star == 2 ? stars.StarsAchMen2 : stars.StarsAchMen3;

    [Theory]
    [InlineData(1, 1)]
    [InlineData(5, 2)]
    [InlineData(10, 3)]
    public void A_stopped_region_earns_the_star_its_saved_times_reach_and_the_popup_goes_after_3_s(int times, int star)
    {
        var stars = Stars();
        for (int i = 1; i <= times; i++)
        {
            // Region 2 is Central_Africa with prefix "AfC"; the other AfC slots keep the default
            // 1000 written by Stars.
            PlayerPrefs.SetFloat("AfC" + i, 20 + i);
        }

        stars.ScoreBoardsManagers[2].GetComponent<Central_Africa>().stopTime = true;
        // One frame after stopping, the popup is on. 1 saved time earns star 1, 5 earn star 2 and
        // 10 earn star 3, and only that star's menu object for region 2 lights, with key "AchS" +
        // star + "2" (for example AchS32) set to 1.
        PlayerLoop.RunFrame(0.05f);
        Assert.True(stars.New_Achievement.activeSelf);
        Assert.True(stars.Achievement.GetBool("ShowAchievement"));
        for (int s = 1; s <= 3; s++)
        {
            Assert.Equal(s == star, MenuStars(stars, s)[2].activeSelf);
            Assert.Equal(s == star ? 1 : 0, PlayerPrefs.GetInt("AchS" + s + "2"));
        }
        Assert.True((star == 1 ? stars.Star1 : star == 2 ? stars.Star2 : stars.Star3).activeSelf);

        // After 62 frames, 3.1 s, the popup, its animation flag and Star1 to Star3 are all off.
        Run(3.1f);
        Assert.False(stars.New_Achievement.activeSelf);
        Assert.False(stars.Achievement.GetBool("ShowAchievement"));
        Assert.False(stars.Star1.activeSelf || stars.Star2.activeSelf || stars.Star3.activeSelf);
    }

    [Fact]
    public void A_star_already_earned_is_not_given_again()
    {
        var stars = Stars();
        PlayerPrefs.SetFloat("Oc1", 30);
        stars.ScoreBoardsManagers[20].GetComponent<Oceania_Australia>().stopTime = true;
        Run(3.1f);

        // Region 20 stays stopped for another second after its first popup closed, yet no new
        // popup or Star1 appears.
        Run(1);

        Assert.False(stars.New_Achievement.activeSelf);
        Assert.False(stars.Star1.activeSelf);
    }

    [Fact]
    public void A_saved_star_shows_in_the_achievements_menu()
    {
        // Setting saveMe first keeps the defaults from zeroing AchS35, which start-up reads as
        // star 3 of region 5.
        PlayerPrefs.SetInt("saveMe", 1);
        PlayerPrefs.SetInt("AchS35", 1);

        var stars = Stars();

        Assert.True(stars.StarsAchMen3[5].activeSelf);
        Assert.False(stars.StarsAchMen1[5].activeSelf);
    }

    [Fact]
    public void The_first_start_writes_the_empty_stars_and_times_then_saveMe()
    {
        for (int i = 0; i <= 20; i++)
        {
            PlayerPrefs.SetInt("AchS1" + i, 1);
            PlayerPrefs.SetInt("AchS2" + i, 1);
            PlayerPrefs.SetInt("AchS3" + i, 1);
        }
        new GameObject("Defaults").AddComponent<TestMe>();

        PlayerLoop.RunFrame(0.05f);

        // All 63 star keys set to 1 above are zeroed, each of the 21 prefixes gets 1000 in slots 1
        // to 10, and saveMe becomes 1.
        Assert.All(Enumerable.Range(0, 21), i => Assert.Equal(0, PlayerPrefs.GetInt("AchS1" + i) + PlayerPrefs.GetInt("AchS2" + i) + PlayerPrefs.GetInt("AchS3" + i)));
        Assert.All(Prefixes, prefix => Assert.All(Enumerable.Range(1, 10), i => Assert.Equal(1000, PlayerPrefs.GetFloat(prefix + i))));
        Assert.Equal(1, PlayerPrefs.GetInt("saveMe"));
    }

    [Fact]
    public void A_later_start_keeps_the_stored_times()
    {
        PlayerPrefs.SetInt("saveMe", 1);
        PlayerPrefs.SetFloat("s1", 12);
        new GameObject("Defaults").AddComponent<TestMe>();

        PlayerLoop.RunFrame(0.05f);

        Assert.Equal(12, PlayerPrefs.GetFloat("s1"));
        // AfW1 was never written, so GetFloat returns its default of 0.
        Assert.Equal(0, PlayerPrefs.GetFloat("AfW1"));
    }
}
