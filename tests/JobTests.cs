/*
 * Plays the game end to end. Each test writes a saved game with Play.Prefs or the Prefs helper,
 * then runs the built player as a child process with a semicolon-separated script of tap, wait,
 * swipe, key and screen commands. It then checks the printed text, reads the money from the last
 * MoneyText line with Play.Money, or reads back the saved file with Play.Saved. Carriage returns
 * are stripped wherever an expected string spans a line break.
 */
using System;
using System.Linq;
using Xunit;

/// <summary>One test a job, played through the player as a child process.</summary>
public class JobTests
{
    /// <summary>Argentina owned with ten taxis: ten employees, 10$/s and 10.000$ salary an hour.</summary>
    static readonly object[] Owned = { "Number", 1, "ArgentinaOpen", 1, "ArgentinaTaxi", 10, "help", 3 };

    /// <summary>
    /// Writes Owned, then the extra pairs, then money last; the 2 extra slots hold the money key
    /// and value, so Prefs("1000") fills 8 + 0 + 2 = 10 entries, five lines. Money is a string and
    /// so is written with the s kind. If an extra pair also names money, the later line wins, since
    /// PlayerPrefs keeps the last value read for a key.
    /// </summary>
    static string Prefs(string money, params object[] more)
    {
        object[] pairs = new object[Owned.Length + more.Length + 2];
        Owned.CopyTo(pairs, 0);
        more.CopyTo(pairs, Owned.Length);
        pairs[^2] = "money";
        pairs[^1] = money;
        return Play.Prefs(pairs);
    }

    [Fact]
    public void Start_NewGameGetsMoneyHelpTextAndStatistics()
    {
        // An empty prefs file is a new game: 20.000$ and zero countries and employees.
        string screen = Play.Run(Play.Prefs(), "wait 10;screen");
        Assert.Contains("MoneyText \"20.000$\"", screen);
        Assert.Contains("and improve employees in the chosen country.</color>\"", screen);
        Assert.Contains("txt1 \"0\"", screen);
        Assert.Contains("txt7 \"Countries:  0\"", screen);
        Assert.Contains("txt10 \"Employees:  0\"", screen);
    }

    [Fact]
    public void SavedGame_RestartRestoresStateAndPaysTimeAwayCappedAtThreeDays()
    {
        // The sale ends a day from now, so it is still running and EmpPriceBuy3 is expected to
        // start at 0:23:59.
        DateTime saleEnds = DateTime.Now.AddDays(1);
        // The last save is set four days back. The money bounds below come to 1.000.000 + 259.200
        // x 12 - 72 x 9.200 = 3.448.000, plus at most 120.
        string prefs = Prefs("1000000", new object[] { "ArgentinaBuild1", 2, "ArgentinaUp1", 3, "skill2", 4, "s2lvl", 2, "buysale", 1,
            "saleyear", saleEnds.Year, "salemonth", saleEnds.Month, "saleday", saleEnds.Day, "salehour", saleEnds.Hour, "saleminute", saleEnds.Minute, "salesecond", saleEnds.Second }
            .Concat(Play.SavedAgo(TimeSpan.FromDays(4))).ToArray());
        string screen = Play.Run(prefs, "screen;tap Empbut;wait 1;screen EmpLvl2;tap Skillsbut;wait 1;screen Skills;tap Buybut;wait 1;screen EmpPriceBuy3;screen MoneyText");
        Assert.Contains("txt1 \"10\"", screen);
        Assert.Contains("txt7 \"Countries:  1\"", screen);
        Assert.Contains("EmpLvl2 \"4\"", screen);
        // Three days of progress, not four: s2 rises from level 2 to 4, s3 from 0 to 3.
        Assert.Contains("s2lvl \"4\"", screen);
        Assert.Contains("s3lvl \"3\"", screen);
        Assert.Contains("EmpPriceBuy3 \"0:23:59:", screen);
        // Three days of 12$/s income less 72 hours of 9.200$ salary, paid once, then a few seconds' income.
        Assert.InRange(Play.Money(screen), 1000000 + 259200 * 12 - 72 * 9200, 1000000 + 259200 * 12 - 72 * 9200 + 10 * 12);
    }

    [Fact]
    public void GameLoop_PaysIncomeRaisesSkillsSavesAndEndsExpiredBonuses()
    {
        // The sale date is long past, so buysale must drop to 0. s2now is 2 short of the 40.000
        // that RuleTests gives for s2's first level, so s2 reaches level 1. After 3.3 s the money
        // is 1.000 + 3 x 10 = 1.030, three whole seconds at Owned's 10$/s.
        string prefs = Prefs("1000", "s2now", 39998, "buysale", 1, "saleyear", 2020, "salemonth", 1, "saleday", 1, "salehour", 0, "saleminute", 0, "salesecond", 0);
        string screen = Play.Run(prefs, "wait 3.3;screen MoneyText");
        Assert.Equal(1030, Play.Money(screen));
        Assert.Equal("1", Play.Saved(prefs, "s2lvl"));
        Assert.Equal("1030", Play.Saved(prefs, "money"));
        Assert.Equal("0", Play.Saved(prefs, "buysale"));
    }

    [Fact]
    public void Map_OpensFromMainScreenWithRegionsNoticeAndZoom()
    {
        // With no country owned, but5 brings up the notice asking for 4.000 employees, and YesNeed
        // closes it. After two masplus taps, the final check wants the ContentNA line with nothing
        // after the name.
        string screen = Play.Run(Play.Prefs("money", "1000"), "tap Mapbut;screen TopText;screen SA;tap but5;screen WindowNeed;tap YesNeed;screen WindowNeed;tap masminus;screen ContentNA;tap masplus;tap masplus;screen ContentNA");
        Assert.Contains("TopText \"South America\"", screen);
        Assert.Contains("  Argentina [Argentina]", screen);
        Assert.Contains("NeedCount \"4.000  employees\"", screen);
        Assert.Contains("no active object is named WindowNeed", screen);
        Assert.Contains("ContentNA scale 0.9", screen);
        Assert.Contains("ContentNA\n", screen.Replace("\r", ""));
    }

    [Fact]
    public void BuyCountry_YesBuysWhenTheMoneyIsThereAndNoCloses()
    {
        // The money falls from 2.000.000 to 750.000, so Brazil cost 1.250.000, shown as 1.3M.
        // Chile then costs 2.4M, more than is left, and its Yes button shows NoActive.
        string prefs = Prefs("2000000");
        string screen = Play.Run(prefs, "tap Mapbut;tap Brazil;screen Window;tap No;screen Window;tap Brazil;tap Yes;screen Brazil;tap Chile;screen Window;tap Yes;screen Window;screen MoneyText;wait 0.6");
        Assert.Contains("PriceCountry \"1.3M\"", screen);
        Assert.Contains("no active object is named Window", screen);
        Assert.Contains("Brazil [Brazil1]", screen);
        Assert.Contains("PriceCountry \"2.4M\"", screen);
        Assert.Contains("Yes [NoActive]", screen);
        Assert.Equal(750000, Play.Money(screen));
        Assert.Equal("2", Play.Saved(prefs, "BrazilOpen"));
        // The loop sets the money at 0.6 s and saves it at 1 s; the player saves it when its input ends.
        Assert.Equal(750000, double.Parse(Play.Saved(prefs, "money")), 20.0);
    }

    [Fact]
    public void Vehicles_TaxisAnytimeOthersOnceTheirBuildingStands()
    {
        // With ten taxis the next costs 2.000 x 1.15^10, about 8.091, and the one after 2.000 x
        // 1.15^11, about 9.305, shown as 9.3K. transbuy3 buys nothing because it needs a depot,
        // and transbuy2 takes 4.000.
        string screen = Play.Run(Prefs("1000000", "ArgentinaBuild2", 1), "tap Mapbut;tap Argentina;tap transbuy1;tap transbuy3;tap transbuy2;screen Transport;screen MoneyText");
        Assert.Contains("lvl1 \"11\"", screen);
        Assert.Contains("lvl2 \"1\"", screen);
        Assert.Contains("lvl3 \"0\"", screen);
        Assert.Contains("revenue3 \"Required:\\ndepot\"", screen);
        Assert.Contains("price1 \"price:  9.3K\"", screen);
        Assert.Contains("Revtxt \"Revenue/s:  13.1$\"", screen);
        Assert.Contains("Saltxt \"Salary/h:  12.0K\"", screen);
        Assert.Equal(1000000 - 8091 - 4000, Play.Money(screen));
    }

    [Fact]
    public void Buildings_BuyWithMoneyOrAfterVideoAtTheLowerPrice()
    {
        // With nine taxis, BuildBuy2 is refused because the second building needs ten. BuildBuy1
        // and BuildAd1 take building 1 to level 2 for 50.000 plus 175.000. The +9 is about a
        // second of the nine taxis' income.
        string screen = Play.Run(Prefs("1000000", "ArgentinaTaxi", 9), "tap Mapbut;tap Argentina;tap butbui;wait 1;tap BuildBuy1;tap BuildAd1;tap BuildBuy2;screen Builds;screen MoneyText");
        Assert.Contains("BuildLvl1 \"2\"", screen);
        Assert.Contains("BuildLvl2 \"0\"", screen);
        Assert.Contains("BuildBoost2 \"Required: 10 taxi\"", screen);
        Assert.Equal(1000000 - 50000 - 175000 + 9, Play.Money(screen), 20.0);
    }

    [Fact]
    public void Improvements_BuyWithMoneyOrVideoAndLevelsThreeToFiveStopAtTwenty()
    {
        // Upgrade 3 starts at the cap of 20 and upgrade 4 one short of it. The money is 3e19 minus
        // 225.000 x 5^19 (about 4.29e18), which leaves about 2.57e19, shown as 25.7Q.
        string screen = Play.Run(Prefs("3e19", "ArgentinaUp3", 20, "ArgentinaUp4", 19), "tap Mapbut;tap Argentina;tap butimpr;wait 1;tap BuildAd1;tap BuildBuy1;tap BuildBuy3;tap BuildAd3;tap BuildBuy4;screen Improve;screen MoneyText");
        Assert.Contains("BuildLvl1 \"2\"", screen);
        Assert.Contains("BuildLvl3 \"MAX\"", screen);
        Assert.Contains("BuildBuy3 [buynoactive clear]", screen);
        // Buying the 20th level of upgrade 4 (225.000 x 5^19) shows MAX and clears its buttons at once.
        Assert.Contains("BuildLvl4 \"MAX\"", screen);
        Assert.Contains("BuildBuy4 [buynoactive clear]", screen);
        // Level 21 of upgrade 3 costs 200.000 x 5^20, under the money, and is not sold.
        Assert.Contains("MoneyText \"25.7Q\"", screen);
    }

    [Fact]
    public void Tabs_SwipesAndButtonsMoveBetweenVehiclesBuildingsAndImprovements()
    {
        // The 20 px swipe on Transport is expected to leave ImageT in place, unlike the 200 px
        // swipes.
        string screen = Play.Run(Prefs("1000"), "tap Mapbut;tap Argentina;swipe Transport -200 0;wait 1;screen Transport;screen ImageB;swipe Builds -200 0;wait 1;screen ImageI;"
            + "swipe Improve 200 0;wait 1;screen ImageB;tap buttrans;wait 1;screen ImageT;swipe Transport 20 0;wait 1;screen ImageT;tap butimpr;wait 1;screen Transport;screen ImageI");
        // Keeps only the unindented lines, each dump's name or the not-active notice, and drops
        // the indented child lines, so the order of shown panels can be compared whole.
        string[] shown = screen.Replace("\r", "").Split('\n').Where(l => l != "" && !l.StartsWith(" ")).ToArray();
        Assert.Equal(new[] { "no active object is named Transport", "ImageB", "ImageI", "ImageB", "ImageT", "ImageT", "no active object is named Transport", "ImageI" }, shown);
    }

    [Fact]
    public void HomeAndBack_ToTheMapThenStatisticsAndEscapeKeepsTheHourlySalary()
    {
        // Escape from the map reached via the main screen is expected to end on Statistics, with
        // ten taxis' salary of 10.0K an hour.
        string screen = Play.Run(Prefs("1000"), "tap Mapbut;tap Argentina;tap buthome;screen TopText;screen buthome;tap buthome;screen Fon;tap Mapbut;key Escape;wait 1;tap Mapbut;key Escape;screen TopText;screen txt9");
        Assert.Contains("TopText \"South America\"\nbuthome [Home]", screen.Replace("\r", ""));
        Assert.Contains("txt9 \"Salary/h:  10.0K\"", screen);
        Assert.EndsWith("TopText \"Statistics\"\ntxt9 \"Salary/h:  10.0K\"\n", screen.Replace("\r", ""));
    }

    [Fact]
    public void StaffScreen_EmployeesAndSkillsPanelsSlideIn()
    {
        // help 3 starts past the tutorial, the value the Tutorial test expects at its end.
        string screen = Play.Run(Play.Prefs("help", 3), "tap Empbut;wait 1;screen TopText;screen Employees;tap Skillsbut;wait 1;screen TopText;screen Employees;screen Skills");
        Assert.Contains("TopText \"employees\"", screen);
        Assert.Contains("EmpPrice2 \"300.0K\"", screen);
        Assert.Contains("TopText \"skills\"\nno active object is named Employees\nSkills", screen.Replace("\r", ""));
    }

    [Fact]
    public void HireStaff_WithMoneyOrVideoAndAccountantStopsAtTwenty()
    {
        // EmpAd3 and EmpBuy6 each hire one, while EmpBuy2 and EmpAd2 leave the accountant at MAX.
        string screen = Play.Run(Prefs("1e25", "skill2", 20), "tap Empbut;wait 1;tap EmpAd3;tap EmpBuy6;tap EmpBuy2;tap EmpAd2;screen Employees;screen MoneyText");
        Assert.Contains("EmpLvl3 \"1\"", screen);
        Assert.Contains("EmpLvl6 \"1\"", screen);
        Assert.Contains("EmpLvl2 \"MAX\"", screen);
        Assert.Contains("EmpBuy2 [buynoactive clear]", screen);
        // A twenty-first accountant costs 300.000 x 9^20, under the money, and is not hired.
        Assert.Contains("MoneyText \"10.0S\"", screen);
    }

    [Fact]
    public void TrainSkills_TapsRaiseProgressAndSkillOnePaysStaffTimes900()
    {
        // s1now is 2 below skill one's 100. The second tap completes the level and pays 10 staff x
        // 900 = 9.000, plus about 10 of income.
        string screen = Play.Run(Prefs("1000", "s1now", 98), "tap Skillsbut;wait 0.3;tap s1prog;screen s1txt;tap s1prog;wait 1;screen Skills;screen MoneyText");
        Assert.Contains("s1txt \"99/100\"", screen);
        Assert.Contains("s1lvl \"1\"", screen);
        Assert.Contains("s1txt \"0/100\"", screen);
        Assert.Equal(1000 + 10 * 900 + 10, Play.Money(screen), 15.0);
    }

    [Fact]
    public void Tutorial_HelpMapHintCountryCarHintTaxiDone()
    {
        // The prefs path is kept so the saved help value can be read after the player ends.
        string prefs = Play.Prefs();
        string screen = Play.Run(prefs, "wait 6;tap Mapbut;screen Help;wait 4;screen HelpMap;tap Argentina;tap Yes;screen HelpMap;tap Argentina;wait 3;screen HelpTr;tap transbuy1;wait 4.5;screen HelpTr;wait 4;screen HelpTr");
        Assert.Contains("no active object is named Help\n", screen.Replace("\r", ""));
        Assert.Contains("then click on this country again.</color>\"", screen);
        Assert.Contains("no active object is named HelpMap", screen);
        Assert.Contains("Now it's time to buy your first car.</color>\"", screen);
        Assert.Contains("train the staff. \\nGood luck...</color>\"", screen);
        Assert.EndsWith("no active object is named HelpTr\n", screen.Replace("\r", ""));
        Assert.Equal("3", Play.Saved(prefs, "help"));
    }

    [Fact]
    public void Russian_TextsOnARussianBelarusianOrUkrainianSystem()
    {
        // Each LANG starts with ru, be or uk, which Application.systemLanguage maps to its
        // language, and all three must show the same Russian texts.
        foreach (string lang in new[] { "ru_RU.UTF-8", "be_BY.UTF-8", "uk_UA.UTF-8" })
        {
            string screen = Play.Run(Play.Prefs(), "wait 7;screen;tap Buybut;screen TopText", lang);
            Assert.Contains("TopText \"статистика\"", screen);
            Assert.Contains("Maptxt \"карта\"", screen);
            Assert.Contains("txt7 \"Страны:  0\"", screen);
            Assert.Contains("Для начала перейдите на карту.", screen);
            Assert.Contains("TopText \"магазин\"", screen);
        }
    }
}
