/*
 * Runs the game through text commands in one process and checks that shop purchases change state
 * only once UnityPurchasing.approve is true. Each test starts and ends with RuleTests.Reset, so
 * state does not carry over.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>The shop, played in the test's own process, where the test approves the billing stand-in.</summary>
public class ShopTest : IDisposable
{
    public ShopTest() => RuleTests.Reset();

    public void Dispose()
    {
        // Clearing approve here keeps a failed assertion from leaving purchases approved for the
        // next test.
        UnityPurchasing.approve = false;
        RuleTests.Reset();
    }

    static string Play(string commands)
    {
        StringWriter output = new StringWriter();
        // Commands run in order and share one writer, so the returned text holds all their output.
        foreach (string command in commands.Split(';')) Player.Command(command, output);
        return output.ToString();
    }

    [Fact]
    public void Shop_DeclinesUntilApprovedThenEachProductTakesEffect()
    {
        Player.Boot();
        Play("tap Mapbut;tap Argentina;tap Yes;tap Argentina;tap transbuy1;tap transbuy1;wait 10;key Escape;tap Buybut;wait 1");
        Assert.Contains("EmpBoost1 \"You'll get: \\n456.000$\"", Play("screen ImageBuy"));
        double money = World.money;
        Play("tap EmpBuy1");
        // While approve is false, tapping a product must leave money unchanged.
        Assert.Equal(money, World.money);

        UnityPurchasing.approve = true;
        Play("tap EmpBuy1");
        Assert.Equal(money + 456000, World.money, 0.01);
        Play("tap EmpBuy2");
        Assert.Equal(money + 456000 + 1596000, World.money, 0.01);

        // Baselines are read first so the next taps can be checked relative to them.
        double taxi = World.Argentina.getTaxiPrice(), income = World.Income(), salary = World.txtSalary();
        Play("tap EmpBuy3;tap EmpBuy4;tap EmpBuy5;wait 1");
        Assert.Equal(taxi / 2, World.Argentina.getTaxiPrice(), 0.01);
        Assert.Equal(2 * income, World.Income());
        Assert.True(salary > 0);
        Assert.Equal(0, World.txtSalary());
        string screen = Play("screen ImageBuy");
        // Products 3 to 5 each then show a countdown label starting at 2:23:59.
        foreach (int n in new[] { 3, 4, 5 }) Assert.Contains("EmpPriceBuy" + n + " \"2:23:59:", screen);
        Assert.Equal(1, PlayerPrefs.GetInt("buysal"));

        Play("tap EmpBuy6");
        // Product 6 sets the value both in World and in PlayerPrefs.
        Assert.Equal(7, World.Argentina.Taxi);
        Assert.Equal(7, PlayerPrefs.GetInt("ArgentinaTaxi"));
    }
}
