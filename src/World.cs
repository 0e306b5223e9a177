/*
 * Keeps the game's money, countries and skills in static fields of World and derives totals from
 * them. Countries are created once as fields; the NAAdd, SAAdd, EuropeAdd, AsiaAdd, OceaniaAdd and
 * AfricaAdd methods fill the per-continent lists, add() concatenates those into all, and sel()
 * copies countries with a positive Open into allopen. That order must hold, because each step
 * reads the list built by the step before, and none of these methods clears its list first, so
 * repeating a call duplicates entries. The vehicle totals, Income, Salary and the employee methods
 * all iterate allopen and return zero until sel() has filled it. getMoney and pricetxt turn
 * numbers into display strings, and the getEmpPrice methods compute prices that grow exponentially
 * with a skill level and shrink with s5's level.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using System.Net.NetworkInformation;
using Facebook.Unity;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;

public static class World
{
    //основные параметры
    /// <summary>
    /// Read once, when the class is first used. PlayerPrefs.GetInt returns 0 when the key has never
    /// been saved.
    /// </summary>
    public static int Number = PlayerPrefs.GetInt("Number");
    public static int NAOpen;
    public static int EuropeOpen;
    public static int OceaniaOpen;
    public static int AfricaOpen;
    public static int AsiaOpen;
    public static int sound = 1;
    public static int music = 1;
    public static float k = 0.7f;
    public static int nav;
    public static int gui;
    public static string mat = "Africa";
    /// <summary>
    /// The starting balance is 500; passed to getMoney it prints as 500$.
    /// </summary>
    public static double money = 500;
    /// <summary>
    /// count is the only country built with the parameterless constructor and is added to no
    /// continent list, so no total here includes it.
    /// </summary>
    public static Country count = new Country();
    public static Country USA = new Country("USA");
    public static Country Canada = new Country("Canada");
    public static Country Mexico = new Country("Mexico");
    public static Country Argentina = new Country("Argentina");
    public static Country Paraguay = new Country("Paraguay");
    public static Country Brazil = new Country("Brazil");
    public static Country Uruguay = new Country("Uruguay");
    public static Country Chile = new Country("Chile");
    public static Country Venezuela = new Country("Venezuela");
    public static Country Bolivia = new Country("Bolivia");
    public static Country Colombia = new Country("Colombia");
    public static Country Ecuador = new Country("Ecuador");
    public static Country Peru = new Country("Peru");
    public static Country Suriname = new Country("Suriname");
    public static Country Australia = new Country("Australia");
    public static Country NewZealand = new Country("New Zealand");
    public static Country Austria = new Country("Austria");
    public static Country Belarus = new Country("Belarus");
    public static Country Bulgaria = new Country("Bulgaria");
    public static Country Estonia = new Country("Estonia");
    public static Country Finland = new Country("Finland");
    public static Country France = new Country("France");
    public static Country Germany = new Country("Germany");
    public static Country Greece = new Country("Greece");
    public static Country Ireland = new Country("Ireland");
    public static Country Italy = new Country("Italy");
    public static Country Latvia = new Country("Latvia");
    public static Country Lithuania = new Country("Lithuania");
    public static Country Norway = new Country("Norway");
    public static Country Poland = new Country("Poland");
    public static Country Portugal = new Country("Portugal");
    public static Country Romania = new Country("Romania");
    public static Country Russia = new Country("Russia");
    public static Country Serbia = new Country("Serbia");
    public static Country Slovakia = new Country("Slovakia");
    public static Country Slovenia = new Country("Slovenia");
    public static Country Spain = new Country("Spain");
    public static Country Sweden = new Country("Sweden");
    public static Country Ukraine = new Country("Ukraine");
    public static Country UnitedKingdom = new Country("United Kingdom");
    public static Country Afghanistan = new Country("Afghanistan");
    public static Country China = new Country("China");
    public static Country India = new Country("India");
    public static Country Iran = new Country("Iran");
    public static Country Iraq = new Country("Iraq");
    public static Country Japan = new Country("Japan");
    public static Country Kazakhstan = new Country("Kazakhstan");
    public static Country Mongolia = new Country("Mongolia");
    public static Country Myanmar = new Country("Myanmar");
    public static Country NorthKorea = new Country("North Korea");
    public static Country Oman = new Country("Oman");
    public static Country Pakistan = new Country("Pakistan");
    public static Country SaudiArabia = new Country("Saudi Arabia");
    public static Country SouthKorea = new Country("South Korea");
    public static Country Syria = new Country("Syria");
    public static Country Thailand = new Country("Thailand");
    public static Country Turkey = new Country("Turkey");
    public static Country Uzbekistan = new Country("Uzbekistan");
    public static Country Vietnam = new Country("Vietnam");
    public static Country Yemen = new Country("Yemen");
    public static Country Algeria = new Country("Algeria");
    public static Country Angola = new Country("Angola");
    public static Country Botswana = new Country("Botswana");
    public static Country Cameroon = new Country("Cameroon");
    public static Country CentralAfricanRepublic = new Country("Central African Republic");
    public static Country Chad = new Country("Chad");
    public static Country DemRepoftheCongo = new Country("Dem Rep of the Congo");
    public static Country Egypt = new Country("Egypt");
    public static Country Ethiopia = new Country("Ethiopia");
    public static Country Gabon = new Country("Gabon");
    public static Country Ghana = new Country("Ghana");
    public static Country Kenya = new Country("Kenya");
    public static Country Liberia = new Country("Liberia");
    public static Country Libya = new Country("Libya");
    public static Country Madagascar = new Country("Madagascar");
    public static Country Mali = new Country("Mali");
    public static Country Mauritania = new Country("Mauritania");
    public static Country Morocco = new Country("Morocco");
    public static Country Mozambique = new Country("Mozambique");
    public static Country Namibia = new Country("Namibia");
    public static Country Niger = new Country("Niger");
    public static Country Nigeria = new Country("Nigeria");
    public static Country Somalia = new Country("Somalia");
    public static Country SouthAfrica = new Country("South Africa");
    public static Country Sudan = new Country("Sudan");
    public static Country Tanzania = new Country("Tanzania");
    public static Country Zambia = new Country("Zambia");
    public static Country Zimbabwe = new Country("Zimbabwe");


    //список стран по континентам
    public static List<Country> NA = new List<Country>();
    public static List<Country> SA = new List<Country>();
    public static List<Country> Europe = new List<Country>();
    public static List<Country> Asia = new List<Country>();
    public static List<Country> Oceania = new List<Country>();
    public static List<Country> Africa = new List<Country>();
    /// <summary>
    /// Once add() runs, all lists countries in continent order NA, SA, Europe, Asia, Oceania,
    /// Africa, so positions in it depend on that order.
    /// </summary>
    public static List<Country> all = new List<Country>();

    //список открытых стран
    public static List<Country> allopen = new List<Country>();

    //объявление скиллов
    public static SkillProgress s1 = new SkillProgress("s1", 100, 1, 999999999);
    public static SkillProgress s2 = new SkillProgress("s2", 40000, 1.3f, 999999999);
    public static SkillProgress s3 = new SkillProgress("s3", 50000, 1.4f, 15);
    public static SkillProgress s4 = new SkillProgress("s4", 50000, 1.4f, 15);
    public static SkillProgress s5 = new SkillProgress("s5", 75000, 1.4f, 25);

    /// <summary>
    /// Adds s2 through s5 to AllSkills but not s1, so code iterating AllSkills never sees s1; a
    /// second call adds all four again.
    /// </summary>
    public static void SkillsAdd()
    {
        AllSkills.Add(s2);
        AllSkills.Add(s3);
        AllSkills.Add(s4);
        AllSkills.Add(s5);
    }
    /// <summary>
    /// Static fields are initialised in textual order before any method of World can run, so this
    /// list exists by the time SkillsAdd is called.
    /// </summary>
    public static List<SkillProgress> AllSkills = new List<SkillProgress>();
    /// <summary>
    /// skill2, skill3, skill4 and skill6 are exponents in the getEmpPrice methods; each increment
    /// multiplies that price by 9, 6, 8 or 7 respectively.
    /// </summary>
    public static int skill1;
    public static int skill2;
    public static int skill3;
    public static int skill4;
    public static int skill5;
    public static int skill6;
    /// <summary>
    /// Any nonzero buysal makes both Salary and txtSalary return 0.
    /// </summary>
    public static int buysal;
    public static int buysale;
    public static int buyrev;

    public static void NAAdd()
    {
        NA.Add(USA);
        NA.Add(Canada);
        NA.Add(Mexico);
    }
    public static void SAAdd()
    {
        SA.Add(Argentina);
        SA.Add(Paraguay);
        SA.Add(Brazil);
        SA.Add(Uruguay);
        SA.Add(Chile);
        SA.Add(Venezuela);
        SA.Add(Bolivia);
        SA.Add(Colombia);
        SA.Add(Ecuador);
        SA.Add(Peru);
        SA.Add(Suriname);
    }
    public static void EuropeAdd()
    {
        Europe.Add(Austria);
        Europe.Add(Belarus);
        Europe.Add(Bulgaria);
        Europe.Add(Estonia);
        Europe.Add(Finland);
        Europe.Add(France);
        Europe.Add(Germany);
        Europe.Add(Greece);
        Europe.Add(Ireland);
        Europe.Add(Italy);
        Europe.Add(Latvia);
        Europe.Add(Lithuania);
        Europe.Add(Norway);
        Europe.Add(Poland);
        Europe.Add(Portugal);
        Europe.Add(Romania);
        Europe.Add(Russia);
        Europe.Add(Serbia);
        Europe.Add(Slovakia);
        Europe.Add(Slovenia);
        Europe.Add(Spain);
        Europe.Add(Sweden);
        Europe.Add(Ukraine);
        Europe.Add(UnitedKingdom);
    }
    public static void AsiaAdd()
    {
        Asia.Add(Afghanistan);
        Asia.Add(China);
        Asia.Add(India);
        Asia.Add(Iran);
        Asia.Add(Iraq);
        Asia.Add(Japan);
        Asia.Add(Kazakhstan);
        Asia.Add(Mongolia);
        Asia.Add(Myanmar);
        Asia.Add(NorthKorea);
        Asia.Add(Oman);
        Asia.Add(Pakistan);
        Asia.Add(SaudiArabia);
        Asia.Add(SouthKorea);
        Asia.Add(Syria);
        Asia.Add(Thailand);
        Asia.Add(Turkey);
        Asia.Add(Uzbekistan);
        Asia.Add(Vietnam);
        Asia.Add(Yemen);
    }
    public static void OceaniaAdd()
    {
        Oceania.Add(Australia);
        Oceania.Add(NewZealand);
    }
    public static void AfricaAdd()
    {
        Africa.Add(Algeria);
        Africa.Add(Angola);
        Africa.Add(Botswana);
        Africa.Add(Cameroon);
        Africa.Add(CentralAfricanRepublic);
        Africa.Add(Chad);
        Africa.Add(Kenya);
        Africa.Add(Liberia);
        Africa.Add(Libya);
        Africa.Add(Madagascar);
        Africa.Add(Mali);
        Africa.Add(Mauritania);
        Africa.Add(Morocco);
        Africa.Add(Mozambique);
        Africa.Add(Namibia);
        Africa.Add(Niger);
        Africa.Add(Nigeria);
        Africa.Add(Somalia);
        Africa.Add(SouthAfrica);
        Africa.Add(Sudan);
        Africa.Add(Tanzania);
        Africa.Add(Zambia);
        Africa.Add(Zimbabwe);
        // The list order differs from the field declarations: DemRepoftheCongo through Ghana are
        // appended last, and that order carries into all and allopen.
        Africa.Add(DemRepoftheCongo);
        Africa.Add(Egypt);
        Africa.Add(Ethiopia);
        Africa.Add(Gabon);
        Africa.Add(Ghana);
    }
    public static void add()
    {
        all.AddRange(NA);
        all.AddRange(SA);
        all.AddRange(Europe);
        all.AddRange(Asia);
        all.AddRange(Oceania);
        all.AddRange(Africa);
    }
    public static void sel()
    {
        foreach (Country p in all)
        {
            // Open of 0 or below is left out; the test is read at each call, so a country opened
            // later appears only after another sel(), which also re-adds the earlier ones.
            if (p.Open > 0)
            {
                allopen.Add(p);
            }
        }
    }
    /// <summary>
    /// Each vehicle total sums one Country counter over allopen as an int; an empty allopen gives
    /// 0, and sums past int range wrap in C#'s default unchecked context.
    /// </summary>
    public static int Truck()
    {
        int Truck = 0;
        foreach (Country p in allopen)
        {
            Truck += p.Truck;
        }
        return Truck;
    }
    public static int Taxi()
    {
        int Taxi = 0;
        foreach (Country p in allopen)
        {
            Taxi += p.Taxi;
        }
        return Taxi;
    }
    public static int Bus()
    {
        int Bus = 0;
        foreach (Country p in allopen)
        {
            Bus += p.Bus;
        }
        return Bus;
    }
    public static int Microbus()
    {
        int Microbus = 0;
        foreach (Country p in allopen)
        {
            Microbus += p.Microbus;
        }
        return Microbus;
    }
    public static int Prokat()
    {
        int Prokat = 0;
        foreach (Country p in allopen)
        {
            Prokat += p.Prokat;
        }
        return Prokat;
    }
    public static int Troll()
    {
        int Troll = 0;
        foreach (Country p in allopen)
        {
            Troll += p.Troll;
        }
        return Troll;
    }
    /// <summary>
    /// Zero returns 0$ directly and values above 1e18 use pricetxt's scaled form. The rest use the
    /// el-GR culture, whose group separator is a dot, and ##,# shows no decimals, so 1234567.8
    /// becomes 1.234.568$ and -1500 becomes -1.500$.
    /// </summary>
    public static string getMoney(double money)
    {
        if (money != 0)
        {
            if (money > 1e18)
            {
                return pricetxt(money);
            }
            else
                return string.Format(money.ToString("##,#",
            CultureInfo.CreateSpecificCulture("el-GR"))) + "$";

        }
        else
            return "0$";
    }
    /// <summary>
    /// Base price times 9 to the power skill2, cut by s5.lvl percent: skill2 2 and s5.lvl 10 give
    /// 300000 * 81 * 0.9, about 21,870,000, and s5.lvl 100 gives 0. The other getEmpPrice methods
    /// use the same formula with their own base and ratio.
    /// </summary>
    public static double getEmpPrice2()
    {
        return 300000 * Math.Pow(9, skill2) * (1f - s5.lvl / 100f);
    }
    public static double getEmpPrice3()
    {
        return 200000 * Math.Pow(6, skill3) * (1f - s5.lvl / 100f);
    }
    public static double getEmpPrice4()
    {
        return 250000 * Math.Pow(8, skill4) * (1f - s5.lvl / 100f);
    }
    public static double getEmpPrice6()
    {
        return 500000 * Math.Pow(7, skill6) * (1f - s5.lvl / 100f);
    }
    /// <summary>
    /// Each country's getIncome passes through Convert.ToInt64 before being summed as a long, so
    /// the total is a whole number even though it is returned as a double.
    /// </summary>
    public static double Income()
    {
        long income = 0;
        foreach (var p in allopen)
        {
            income += Convert.ToInt64(p.getIncome());
        }
        return income;
    }
    /// <summary>
    /// Pays at most once per clock hour: the total is returned only when DateTime.Now.Hour differs
    /// from the stored hour, which is then updated, and any other call returns 0. Because hour
    /// starts at 0, a first call between 00:00 and 00:59 returns 0, and because only the hour of
    /// day is compared, a next call in the same hour one or more days later also returns 0.
    /// </summary>
    public static double Salary()
    {
        if (buysal == 0)
        {
            if (hour != DateTime.Now.Hour)
            {
                double s = 0;
                foreach (var p in allopen)
                {
                    s += p.getSalary();
                }
                hour = DateTime.Now.Hour;
                return s;
            }
            else
                return 0;
        }
        else
            return 0;
    }
    /// <summary>
    /// Computes the same sum as Salary without checking or updating hour, so calling it never
    /// changes when Salary next pays.
    /// </summary>
    public static double txtSalary()
    {
        if (buysal == 0)
        {
            double s = 0;
            foreach (var p in allopen)
            {
                s += p.getSalary();
            }
            return s;
        }
        else
            return 0;
    }
    /// <summary>
    /// A total of 0 or less returns a plain 0 with no $; positive totals use el-GR grouping, so
    /// 25000 gives 25.000.
    /// </summary>
    public static string getEmp()
    {
        long emp = 0;
        foreach (var p in allopen)
        {
            emp += Convert.ToInt64(p.getEmploy());
        }
        if (emp > 0)
        {
            return emp.ToString("##,#",
            CultureInfo.CreateSpecificCulture("el-GR"));
        }
        else
            return 0.ToString();
    }
    /// <summary>
    /// The same sum as getEmp, returned as a number without formatting.
    /// </summary>
    public static long getEmpLong()
    {
        long emp = 0;
        foreach (var p in allopen)
        {
            emp += Convert.ToInt64(p.getEmploy());
        }
        return emp;
    }

    /// <summary>
    /// Hour of day, 0 to 23, of the last Salary payout; it persists between calls so Salary can
    /// detect a new hour.
    /// </summary>
    public static int hour = 0;

    /// <summary>
    /// Eight suffixes, indexed by the number of divisions by 1000 in pricetxt beyond the first;
    /// index 7 is the cap.
    /// </summary>
    static string[] ShortScaleReference = new string[] { "s", "S", " o", "N", "d", "U", "D", "t" };

    /// <summary>
    /// Scales by 1e18. Below 1000 of those units it prints one decimal with "Q": 2.5e18 gives
    /// "2.5Q". Otherwise it divides by 1000 per suffix step: 3e21 gives 3000, then 3.0 with index 0,
    /// so "3.0s".
    /// </summary>
    public static string pricetxt(double value)
    {

        int index = -1;
        value /= 1e18;
        if (value < 1000)
        {
            // en-US puts a dot before the single decimal, unlike the el-GR grouping that getMoney
            // uses below 1e18.
            return value.ToString("0.0", CultureInfo.CreateSpecificCulture("en-US")) + "Q";
        }
        else
        {
            // This branch runs only for values of at least 1000, so the loop runs at least once
            // and index is never -1 at the lookup. Division stops at index 7: 5e45 becomes 5e27,
            // is divided eight times down to 5000, then the loop breaks and prints 5000.0 with the
            // last suffix.
            while (value >= 1000)
            {
                if (index == ShortScaleReference.Length - 1)
                {
                    break;
                }
                value /= 1000;
                index++;
            }
            return value.ToString("0.0", CultureInfo.CreateSpecificCulture("en-US")) + ShortScaleReference[index];
        }
    }
}
