/*
 * Checks the game's rules in the test process by setting World's statics and Country fields and
 * calling the pricing, income, salary, formatting and time-away methods directly. xUnit creates an
 * instance per test, so the constructor and Dispose reset the shared statics on both sides. Play's
 * assembly attribute turns off parallel runs. The last test runs the player instead.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on, called in the test's process on World, Country and SkillProgress.</summary>
public class RuleTests : IDisposable
{
    public RuleTests() => Reset();

    public void Dispose() => Reset();

    /// <summary>World's statics as a new game has them, with no saved time.</summary>
    internal static void Reset()
    {
        World.Number = 0;
        World.skill2 = World.skill3 = World.skill4 = World.skill6 = 0;
        World.buysale = World.buyrev = World.buysal = 0;
        World.allopen.Clear();
        World.money = 0;
        foreach (SkillProgress s in new[] { World.s1, World.s2, World.s3, World.s4, World.s5 }) s.lvl = s.now = 0;
        // 0 matches what a missing key reads as and replaces any save time an earlier test left in
        // PlayerPrefs' in-memory values.
        PlayerPrefs.SetInt("firstyear", 0);
    }

    static Country Owned(int taxis)
    {
        // Adding the country to allopen makes World's totals count it.
        Country c = new Country("Testland") { Open = 1, Taxi = taxis };
        World.allopen.Add(c);
        return c;
    }

    /// <summary>
    /// Moves World.hour to the next hour, with 23 wrapping to 0, so that it differs from now and
    /// the next World.Salary call pays.
    /// </summary>
    static void SalaryHourOpen() => World.hour = (DateTime.Now.Hour + 1) % 24;

    [Fact]
    public void Prices_GrowByTheirFactorsAndTakeTheirDiscounts()
    {
        Country c = new Country("Testland");
        Assert.Equal(0, c.getPrice());
        World.Number = 2;
        // Number 2 gives 2.437.500, and skill4 at 5 takes 10% off.
        Assert.Equal(2437500, c.getPrice(), 0.01);
        World.skill4 = 5;
        Assert.Equal(2437500 * 0.9, c.getPrice(), 0.5);

        c.Open = 2;
        c.Taxi = 3;
        c.Up5 = 10;
        World.s3.lvl = 5;
        // 2.000 x 1.15^3 x 1.2 x 0.75 is about 2.738; buysale halves the base to 1.000.
        Assert.Equal(2000 * Math.Pow(1.15, 3) * 1.2 * 0.75, c.getTaxiPrice(), 0.01);
        World.buysale = 1;
        Assert.Equal(1000 * Math.Pow(1.15, 3) * 1.2 * 0.75, c.getTaxiPrice(), 0.01);

        c.Open = 1;
        c.Build1 = 2;
        c.Up4 = 5;
        World.s4.lvl = 10;
        Assert.Equal(1000000, c.getBuildPrice1(), 0.5);
        c.Open = 2;
        c.Up1 = 1;
        Assert.Equal(900000, c.getImprovePrice1(), 0.5);

        World.skill2 = 2;
        World.s5.lvl = 10;
        Assert.Equal(21870000, World.getEmpPrice2(), 1.0);
    }

    [Fact]
    public void Income_AddsBuildingAndImprovementBonusesDoublesWithTheBonusAndRoundsPerCountry()
    {
        Country c = Owned(10);
        c.Build1 = 2;
        c.Up1 = 5;
        c.Bus = 1;
        c.Build4 = 2;
        // 10 x 1.2 + 5 x 1.2 = 18; buyrev doubles it to 36.
        Assert.Equal(10 * 1.2 + 5 * 1.2, c.getIncome(), 0.001);
        World.buyrev = 1;
        Assert.Equal(2 * (10 * 1.2 + 5 * 1.2), c.getIncome(), 0.001);

        World.buyrev = 0;
        World.allopen.Clear();
        Owned(10).Build1 = 1;
        Owned(10).Build1 = 1;
        Assert.Equal(20, World.Income());
    }

    [Fact]
    public void Salary_FollowsStaffAndDiscountsAndPaysOncePerHour()
    {
        Country c = Owned(10);
        c.Bus = 1;
        c.Up3 = 10;
        World.skill2 = 5;
        Assert.Equal(9600, c.getSalary(), 0.01);

        SalaryHourOpen();
        Assert.Equal(9600, World.Salary(), 0.01);
        // A second call in the same hour pays 0, while txtSalary still reports 9.600.
        Assert.Equal(0, World.Salary());
        Assert.Equal(9600, World.txtSalary(), 0.01);

        World.buysal = 1;
        SalaryHourOpen();
        Assert.Equal(0, World.Salary());
        Assert.Equal(0, World.txtSalary());
    }

    [Fact]
    public void TimeAway_PaysIncomePerSecondAndSalaryPerWholeHourUpToThreeDays()
    {
        Owned(10);
        // 2.5 hours pay 9.000 s x 10$/s less 2 whole hours x 10.000, which is 70.000. Five days
        // are capped at three: 2.592.000 - 720.000 = 1.872.000.
        foreach ((TimeSpan away, double paid) in new[] { (TimeSpan.FromHours(2.5), 9000 * 10 - 2 * 10000.0), (TimeSpan.FromDays(5), 259200 * 10 - 72 * 10000.0) })
        {
            object[] saved = Play.SavedAgo(away);
            // The save time goes only into PlayerPrefs' in-memory values; nothing is written to
            // the file.
            for (int i = 0; i < saved.Length; i += 2) PlayerPrefs.SetInt((string)saved[i], (int)saved[i + 1]);
            World.money = 0;
            SalaryHourOpen();
            new First().PlusSkills();
            Assert.Equal(paid, World.money, 20.0);
        }
    }

    [Fact]
    public void SkillLevels_CostFirstTimesFactorPerLevelRounded()
    {
        // 67.600 equals 40.000 x 1.3^2, and 205.800 equals 75.000 x 1.4^3.
        Assert.Equal(40000, World.s2.getUp());
        World.s2.lvl = 2;
        Assert.Equal(67600, World.s2.getUp());
        World.s5.lvl = 3;
        Assert.Equal(205800, World.s5.getUp());
        Assert.Equal(100, World.s1.getUp());
    }

    [Fact]
    public void Formats_MoneyGroupsWithDotsAndPricesShortenByThousands()
    {
        Assert.Equal("0$", World.getMoney(0));
        Assert.Equal("1.234.568$", World.getMoney(1234567.8));
        Assert.Equal("2.5Q", World.getMoney(2.5e18));
        Assert.Equal("3.0s", World.getMoney(3e21));

        Country c = new Country();
        // The long overload prints 1K without a decimal, while the double one prints 999.0$.
        Assert.Equal("999$", c.pricetxt(999L));
        Assert.Equal("1K", c.pricetxt(1000L));
        Assert.Equal("1.5K", c.pricetxt(1500L));
        Assert.Equal("1.0B", c.pricetxt(1000000000L));
        Assert.Equal("999.0$", c.pricetxt(999.0));
        Assert.Equal("2.5M", c.pricetxt(2500000.0));
        Assert.Equal("1000.0t", c.pricetxt(1e45));
        Assert.Equal(1200000, c.price(1234567));
        Assert.Equal(56700, c.price(56789));

        Assert.Equal("0", World.getEmp());
        Owned(12345);
        Assert.Equal("12.345", World.getEmp());

        First first = new First();
        Assert.Equal("999", first.pricetxt(999L));
        Assert.Equal("1.5B", first.pricetxt(1500000000L));
        Assert.Equal("2.5M", first.pricetxt(2500000.0));
    }

    [Fact]
    public void RegionThresholds_OpenAtTheirStaffCountAndShowTheNoticeBelowIt()
    {
        // 6.999 employees sit one below the 7.000 that the notice asks for.
        string screen = Play.Run(Play.Prefs("money", "1000", "Number", 1, "ArgentinaOpen", 1, "ArgentinaTaxi", 6999),
            "tap Mapbut;tap but5;screen TopText;screen NA;tap but6;screen NeedCount");
        Assert.Contains("TopText \"North America\"", screen);
        Assert.Contains("  USA [USA]", screen);
        Assert.Contains("  Alaska [Alaska]", screen);
        Assert.Contains("NeedCount \"7.000  employees\"", screen);
    }
}
