/*
 * Holds one country's saved progress (vehicle counts, five building levels, five upgrade levels
 * and an Open level) and computes costs, revenue and wages from it. All progress is read from
 * PlayerPrefs under keys made of the country name plus the field name. Each price formula raises a
 * per-kind base (t, b or i) to the owned count or level, multiplies by c raised to Open − 1, then
 * scales by discounts from this country's upgrades and from static World values. Revenue follows
 * the same pattern with r, and wages use weighted employee counts. The three Save methods write
 * back the subsets a caller changes, CountryUpdate re-reads everything, and the pricetxt helpers
 * turn amounts into short strings with scale suffixes.
 */
using UnityEngine;
using System.Globalization;

public class Country
{
    /// <summary>
    /// Key prefix for every PlayerPrefs entry this object reads or writes, so two objects with the
    /// same Name share saved state.
    /// </summary>
    public string Name;
    /// <summary>
    /// Used as Open − 1 in every exponent below, so at Open 1 those factors equal 1. It is read
    /// from PlayerPrefs, but no method here writes it back.
    /// </summary>
    public int Open;
    /// <summary>
    /// Owned vehicle counts; each is a price exponent and also a multiplier in getIncome and
    /// getEmploy.
    /// </summary>
    public int Bus;
    public int Taxi;
    public int Truck;
    public int Microbus;
    public int Troll;
    public int Prokat;
    /// <summary>
    /// Building levels; BuildN is the exponent in getBuildPriceN and adds BuildN/20 to the revenue
    /// multiplier that reads it.
    /// </summary>
    public int Build1;
    public int Build2;
    public int Build3;
    public int Build4;
    public int Build5;
    /// <summary>
    /// Upgrade levels. Up1 and Up2 feed revenue, Up2 and Up3 feed wages, Up4 lowers building
    /// prices, Up5 lowers vehicle prices, and each UpN is the exponent of getImprovePriceN.
    /// </summary>
    public int Up1;
    public int Up2;
    public int Up3;
    public int Up4;
    public int Up5;

    public long Price = 100;
    /// <summary>
    /// Wage per weighted employee in getSalary.
    /// </summary>
    public float Salary = 1000;

    /// <summary>
    /// Growth bases used with Pow: t per vehicle owned, c per Open level, i per upgrade level and b
    /// per building level.
    /// </summary>
    public float t = 1.15F;
    public float c = 1.2F;
    public float i = 5F;
    public float b = 5F;

    /// <summary>
    /// Revenue growth base per Open level.
    /// </summary>
    public float r = 1.215F;

    public Sprite spr;

    public Country()
    {
        
    }

    /// <summary>
    /// Loads the same keys as CountryUpdate. PlayerPrefs.GetInt returns 0 for a missing key, so a
    /// country with no saved data starts with every count and level at 0, Open included.
    /// </summary>
    public Country(string pName)
    {
        Name = pName;
        Open = PlayerPrefs.GetInt(pName + "Open");
        Bus = PlayerPrefs.GetInt(pName + "Bus");
        Taxi = PlayerPrefs.GetInt(pName + "Taxi");
        Truck = PlayerPrefs.GetInt(pName + "Truck");
        Microbus = PlayerPrefs.GetInt(pName + "Microbus");
        Troll = PlayerPrefs.GetInt(pName + "Troll");
        Prokat = PlayerPrefs.GetInt(pName + "Prokat");
        Build1 = PlayerPrefs.GetInt(pName + "Build1");
        Build2 = PlayerPrefs.GetInt(pName + "Build2");
        Build3 = PlayerPrefs.GetInt(pName + "Build3");
        Build4 = PlayerPrefs.GetInt(pName + "Build4");
        Build5 = PlayerPrefs.GetInt(pName + "Build5");
        Up1 = PlayerPrefs.GetInt(pName + "Up1");
        Up2 = PlayerPrefs.GetInt(pName + "Up2");
        Up3 = PlayerPrefs.GetInt(pName + "Up3");
        Up4 = PlayerPrefs.GetInt(pName + "Up4");
        Up5 = PlayerPrefs.GetInt(pName + "Up5");
    }
    //долр доход
    public double getIncome()
    {
        // Sums per-unit revenue times units owned. For example, only 3 taxis at Open 1 with no
        // buildings, upgrades or bonuses and World.buyrev 0 give 1 × 3 = 3.
        return (getTaxiRevenue() * Taxi + getProkatRevenue() * Prokat + getTrollRevenue() * Troll + getMicrobusRevenue() * Microbus + getBusRevenue() * Bus + getTruckRevenue() * Truck);
    }
    public int getEmploy()
    {
        // Weighted head count: trucks count 3, buses, microbuses and trolleys count 2, and taxis
        // and Prokat count 1. For example, 1 bus and 2 taxis give 4.
        return Bus * 2 + Taxi + Truck * 3 + Microbus * 2 + Troll * 2 + Prokat;
    }
    public double getSalary()
    {
        // Wages are 0 whenever World.buysal is nonzero.
        if (World.buysal == 0)//долр
        {
            // The f suffixes keep these divisions in floating point; as integer division, Up2/50
            // would be 0 for any Up2 below 50. Up2 raises the factor by 2% per level, while skill2
            // and Up3 lower it. For example, 4 employees, Salary 1000, Up2 1 and the rest 0 give 4
            // × 1000 × 1.02 = 4080.
            return (getEmploy() * Salary * (1-World.skill2/50f-Up3/100f+Up2/50f));
        }
        else { return 0; }
    }
    //доллар цена
    public double getPrice()
    {
        // Depends only on World values, not on this country's fields. For example, Number 3 and
        // skill4 0 give 1,250,000 × 1.95² = 4,753,125, and Number 0 gives 0.
        if (World.Number != 0)
        {
            //СТОИМОСТЬ СТРАНЫ
            return 1250000 * System.Math.Pow(1.95, World.Number - 1) * (1-World.skill4/50f);
        }
        return 0;
    }
    //ДОЛР
    public double getImprovePrice1()
    {
        // Cost of the next level of upgrade 1. For example, Up1 2 at Open 1 gives 150,000 × 5² =
        // 3,750,000, and each further Open level multiplies that by c.
        return 150000 * System.Math.Pow(i, Up1) * System.Math.Pow(c, Open - 1);
    }
    public double getImprovePrice2()
    {
        return 175000 * System.Math.Pow(i, Up2) * System.Math.Pow(c, Open - 1);
    }
    public double getImprovePrice3()
    {
        return 200000 * System.Math.Pow(i, Up3) * System.Math.Pow(c, Open - 1);
    }
    public double getImprovePrice4()
    {
        return 225000 * System.Math.Pow(i, Up4) * System.Math.Pow(c, Open - 1);
    }
    public double getImprovePrice5()
    {
        return 350000 * System.Math.Pow(i, Up5) * System.Math.Pow(c, Open - 1);
    }
    //ДОЛР
    public double getBuildPrice1()
    {
        // Cost grows by b per building level and is then multiplied by 1 − World.s4.lvl/100 −
        // Up4/50. For example, Build1 1, Open 1, Up4 5 and World.s4.lvl 0 give 50,000 × 5 × 0.9 =
        // 225,000.
        return 50000 * System.Math.Pow(b, Build1) * System.Math.Pow(c, Open - 1) * (1 - (World.s4.lvl / 100f) - (Up4 / 50f));
    }
    public double getBuildPrice2()
    {
        return 15000 * System.Math.Pow(b, Build2) * System.Math.Pow(c, Open - 1) * (1 - (World.s4.lvl / 100f) - (Up4 / 50f));
    }
    public double getBuildPrice3()
    {
        return 50000 * System.Math.Pow(b, Build3) * System.Math.Pow(c, Open - 1) * (1 - (World.s4.lvl / 100f) - (Up4 / 50f));
    }
    public double getBuildPrice4()
    {
        return 250000 * System.Math.Pow(b, Build4) * System.Math.Pow(c, Open - 1) * (1 - (World.s4.lvl / 100f) - (Up4 / 50f));
    }
    public double getBuildPrice5()
    {
        return 600000 * System.Math.Pow(b, Build5) * System.Math.Pow(c, Open - 1) * (1 - (World.s4.lvl / 100f) - (Up4 / 50f));
    }
    //авто цены
    //ДОЛР
    public double getTaxiPrice()
    {
        // A nonzero World.buysale halves every vehicle price.
        if (World.buysale == 0)
        {
            // For example, 2 taxis at Open 1 with no discounts give 2000 × 1.15² = 2645, or 1322.5
            // when halved.
            return 2000 * System.Math.Pow(t, Taxi) * System.Math.Pow(c, (Open - 1)) * (1 - (World.s3.lvl / 100f) - (Up5 / 50f));
        }
        else
        {
            return 2000 * System.Math.Pow(t, Taxi) * System.Math.Pow(c, (Open - 1)) * (1 - (World.s3.lvl / 100f) - (Up5 / 50f)) / 2d;
        }
    }
    /// <summary>
    /// Same formula as getTaxiPrice, with base 4000 and exponent Prokat.
    /// </summary>
    public double getProkatPrice()
    {
        if (World.buysale == 0)
        {
            return 4000 * System.Math.Pow(t, Prokat) * System.Math.Pow(c, (Open - 1)) * (1 - (World.s3.lvl / 100f) - (Up5 / 50f));
        }
        else
        {
            return 4000 * System.Math.Pow(t, Prokat) * System.Math.Pow(c, (Open - 1)) * (1 - (World.s3.lvl / 100f) - (Up5 / 50f)) / 2d;
        }
    }
    public double getTrollPrice()
    {
        if (World.buysale == 0)
        {
            return 8000 * System.Math.Pow(t, Troll) * System.Math.Pow(c, (Open - 1)) * (1 - (World.s3.lvl / 100f) - (Up5 / 50f));
        }
        else
        {
            return 8000 * System.Math.Pow(t, Troll) * System.Math.Pow(c, (Open - 1)) * (1 - (World.s3.lvl / 100f) - (Up5 / 50f)) / 2d;
        }
    }
    public double getMicrobusPrice()
    {
        if (World.buysale == 0)
        {
            return 20000 * System.Math.Pow(t, Microbus) * System.Math.Pow(c, (Open - 1)) * (1 - (World.s3.lvl / 100f) - (Up5 / 50f));
        }
        else
        {
            return 20000 * System.Math.Pow(t, Microbus) * System.Math.Pow(c, (Open - 1)) * (1 - (World.s3.lvl / 100f) - (Up5 / 50f)) / 2d;
        }

    }
    public double getBusPrice()
    {
        if (World.buysale == 0)
        {
            return 50000 * System.Math.Pow(t, Bus) * System.Math.Pow(c, (Open - 1)) * (1 - (World.s3.lvl / 100f) - (Up5 / 50f));
        }
        else
        {
            return 50000 * System.Math.Pow(t, Bus) * System.Math.Pow(c, (Open - 1)) * (1 - (World.s3.lvl / 100f) - (Up5 / 50f)) / 2d;
        }
    }
    public double getTruckPrice()
    {
        if (World.buysale == 0)
        {
            return 120000 * System.Math.Pow(t, Truck) * System.Math.Pow(c, (Open - 1)) * (1 - (World.s3.lvl / 100f) - (Up5 / 50f));
        }
        else
        {
            return 120000 * System.Math.Pow(t, Truck) * System.Math.Pow(c, (Open - 1)) * (1 - (World.s3.lvl / 100f) - (Up5 / 50f)) / 2d;
        }
    }
    //ДОЛР
    public double getTaxiRevenue()
    {
        // Every revenue getter doubles its result when World.buyrev is nonzero.
        if (World.buyrev == 0)
        {
            // By precedence, only the base term is scaled by r^(Open − 1) and by the building and
            // Up1 multiplier; the Up2, skill6 and World.s2 terms are added flat per unit. For
            // example, Open 2, Build1 2 and the rest 0 give 1.215 × 1.1 = 1.3365.
            return (1 * System.Math.Pow(r, Open - 1) * (1 + Build1 / 20f + Up1 / 50f) + (Up2 / 100f * 3f) + (World.skill6 / 50f)+(World.s2.lvl/50f));
        }
        else
        {
            return ((1 * System.Math.Pow(r, Open - 1) * (1 + Build1 / 20f + Up1 / 50f) + (Up2 / 100f * 3f) + (World.skill6 / 50f)+(World.s2.lvl/50f)) * 2d);
        }
    }
    public double getProkatRevenue()
    {
        if (World.buyrev == 0)
        {
            return (2 * System.Math.Pow(r, Open - 1) * (1 + Build2 / 20f + Up1 / 50f) + (Up2 / 100f * 3f) + (World.skill6 / 50f)+(World.s2.lvl/50f));
        }
        else
        {
            return ((2 * System.Math.Pow(r, Open - 1) * (1 + Build2 / 20f + Up1 / 50f) + (Up2 / 100f * 3f) + (World.skill6 / 50f) + (World.s2.lvl / 50f)) * 2d);
        }
    }
    public double getTrollRevenue()
    {
        if (World.buyrev == 0)
        {
            return (3 * System.Math.Pow(r, Open - 1) * (1 + Build3 / 20f + Up1 / 50f) + (Up2 / 100f * 3f) + (World.skill6 / 50f)+(World.s2.lvl/50f));
        }
        else
        {
            return ((3 * System.Math.Pow(r, Open - 1) * (1 + Build3 / 20f + Up1 / 50f) + (Up2 / 100f * 3f) + (World.skill6 / 50f) + (World.s2.lvl / 50f)) * 2d);
        }
    }
    public double getMicrobusRevenue()
    {
        if (World.buyrev == 0)
        {
            return (4 * System.Math.Pow(r, Open - 1) * (1 + Build4 / 20f + Up1 / 50f) + (Up2 / 100f * 3f) + (World.skill6 / 50f)+ (World.s2.lvl / 50f));
        }
        else
        {
            return ((4 * System.Math.Pow(r, Open - 1) * (1 + Build4 / 20f + Up1 / 50f) + (Up2 / 100f * 3f) + (World.skill6 / 50f) + (World.s2.lvl / 50f)) * 2d);
        }
    }
    public double getBusRevenue()
    {
        if (World.buyrev == 0)
        {
            return (5 * System.Math.Pow(r, Open - 1) * (1 + Build4 / 20f + Up1 / 50f) + (Up2 / 100f * 3f) + (World.skill6 / 50f)+(World.s2.lvl/50f));
        }
        else
        {
            return ((5 * System.Math.Pow(r, Open - 1) * (1 + Build4 / 20f + Up1 / 50f) + (Up2 / 100f * 3f) + (World.skill6 / 50f) + (World.s2.lvl / 50f)) * 2d);
        }
    }
    public double getTruckRevenue()
    {
        if (World.buyrev == 0)
        {
            return (6 * System.Math.Pow(r, Open - 1) * (1 + Build5 / 20f + Up1 / 50f) + (Up2 / 100f * 3f) + (World.skill6 / 50f)+(World.s2.lvl/50f));
        }
        else
        {
            return ((6 * System.Math.Pow(r, Open - 1) * (1 + Build5 / 20f + Up1 / 50f) + (Up2 / 100f * 3f) + (World.skill6 / 50f) + (World.s2.lvl / 50f)) * 2d);
        }
    }

    /// <summary>
    /// Reloads all counts and levels for the current Name, but not Name itself. Call it after other
    /// code has saved changes so the getters match storage.
    /// </summary>
    public void CountryUpdate()
    {
        Open = PlayerPrefs.GetInt(Name + "Open");
        Bus = PlayerPrefs.GetInt(Name + "Bus");
        Taxi = PlayerPrefs.GetInt(Name + "Taxi");
        Truck = PlayerPrefs.GetInt(Name + "Truck");
        Microbus = PlayerPrefs.GetInt(Name + "Microbus");
        Troll = PlayerPrefs.GetInt(Name + "Troll");
        Prokat = PlayerPrefs.GetInt(Name + "Prokat");
        Build1 = PlayerPrefs.GetInt(Name + "Build1");
        Build2 = PlayerPrefs.GetInt(Name + "Build2");
        Build3 = PlayerPrefs.GetInt(Name + "Build3");
        Build4 = PlayerPrefs.GetInt(Name + "Build4");
        Build5 = PlayerPrefs.GetInt(Name + "Build5");
        Up1 = PlayerPrefs.GetInt(Name + "Up1");
        Up2 = PlayerPrefs.GetInt(Name + "Up2");
        Up3 = PlayerPrefs.GetInt(Name + "Up3");
        Up4 = PlayerPrefs.GetInt(Name + "Up4");
        Up5 = PlayerPrefs.GetInt(Name + "Up5");
    }

    /// <summary>
    /// Writes the six vehicle counts and then flushes with PlayerPrefs.Save. The keys must match
    /// those read in the constructor and CountryUpdate.
    /// </summary>
    public void SaveAuto()
    {
        PlayerPrefs.SetInt(Name + "Taxi", Taxi);
        PlayerPrefs.SetInt(Name + "Bus", Bus);
        PlayerPrefs.SetInt(Name + "Microbus", Microbus);
        PlayerPrefs.SetInt(Name + "Troll", Troll);
        PlayerPrefs.SetInt(Name + "Prokat", Prokat);
        PlayerPrefs.SetInt(Name + "Truck", Truck);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Writes the five building levels and flushes.
    /// </summary>
    public void SaveBuild()
    {
        PlayerPrefs.SetInt(Name + "Build1", Build1);
        PlayerPrefs.SetInt(Name + "Build2", Build2);
        PlayerPrefs.SetInt(Name + "Build3", Build3);
        PlayerPrefs.SetInt(Name + "Build4", Build4);
        PlayerPrefs.SetInt(Name + "Build5", Build5);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Writes the five upgrade levels and flushes.
    /// </summary>
    public void SaveUp()
    {
        PlayerPrefs.SetInt(Name + "Up1", Up1);
        PlayerPrefs.SetInt(Name + "Up2", Up2);
        PlayerPrefs.SetInt(Name + "Up3", Up3);
        PlayerPrefs.SetInt(Name + "Up4", Up4);
        PlayerPrefs.SetInt(Name + "Up5", Up5);
        PlayerPrefs.Save();
    }
    //ДОЛР
    public long price(long x)
    {
        // Truncates toward zero to a step that depends on the band: 100 below a million, then a
        // tenth of the band's lower bound. For example, 1,234,567 becomes 12 × 100,000 =
        // 1,200,000.
        if (x >= 1000 && x < 1000000)
        {
            return x / 100 * 100;
        }
        else if (x >= 1000000 && x < 1000000000)
        {
            return x / 100000 * 100000;
        }
        else if (x >= 1000000000 && x < 1000000000000)
        {
            return x / 100000000 * 100000000;
        }
        else if (x >= 1000000000000 && x < 1000000000000000)
        {
            return x / 100000000000 * 100000000000;
        }
        else if (x >= 1000000000000000 && x < 1000000000000000000)
        {
            return x / 100000000000000 * 100000000000000;
        }
        else if (x >= 1000000000000000000)
        {
            return x / 100000000000000000 * 100000000000000000;
        }
        // Values below 1000, including negatives, come back unchanged.
        return x;
    }
    //ДОЛР
    public string pricetxt(long x)
    {
        // For thousands and millions the "#.#" pattern drops a zero decimal, so 1000 gives "1K"
        // and 1500 gives "1.5K". From billions on, "0.0" always shows one decimal, so 2e9 gives
        // "2.0B".
        if (x >= 1000 && x < 1000000)
        {
            float a = x / 1000f;
            return a.ToString("#.#", CultureInfo.CreateSpecificCulture("en-US")) + "K";
        }
        else if (x >= 1000000 && x < 1000000000)
        {
            float a = x / 1000000f;
            return a.ToString("#.#", CultureInfo.CreateSpecificCulture("en-US")) + "M";
        }
        else if (x >= 1000000000 && x < 1000000000000)
        {
            float a = x / 1000000000f;
            return a.ToString("0.0", CultureInfo.CreateSpecificCulture("en-US")) + "B";
        }
        else if (x >= 1000000000000 && x < 1000000000000000)
        {
            float a = x / 1000000000000f;
            return a.ToString("0.0", CultureInfo.CreateSpecificCulture("en-US")) + "T";
        }
        else if (x >= 1000000000000000 && x < 1000000000000000000)
        {
            float a = x / 1000000000000000f;
            return a.ToString("0.0", CultureInfo.CreateSpecificCulture("en-US")) + "q";
        }
        else if (x >= 1000000000000000000)
        {
            // long tops out near 9.2 × 10^18, so this band shows at most about 9.2Q.
            float a = x / 1000000000000000000f;
            return a.ToString("0.0", CultureInfo.CreateSpecificCulture("en-US")) + "Q";
        }
        else
        {
            // Amounts under 1000, including negatives, print as the integer followed by "$".
            return x.ToString() + "$";
        }
    }
    //ДОЛР
    public string pricetxt(double value)
    {
        // counter indexes ShortScaleReference, and each division by 1000 advances one suffix. For
        // example, 2,500,000 becomes 2,500 (K) and then 2.5 (M), giving "2.5M".
        int counter = -1;
        if (value < 1000)
        {
            return value.ToString("0.0", CultureInfo.CreateSpecificCulture("en-US")) + "$"; //Умираем, если меньше 1000.
        }
        while (value >= 1000)
        {
            // Stops at the last suffix, so amounts beyond its range keep a value of 1000 or more
            // instead of indexing past the array.
            if (counter == ShortScaleReference.Length -1) { break; } //Проверка на выход за массив индексов.
            value = value / 1000;
            counter++;
        }
        return value.ToString("0.0", CultureInfo.CreateSpecificCulture("en-US")) + ShortScaleReference[counter];
    }
    /// <summary>
    /// One suffix per power of 1000, starting at thousands with index 0.
    /// </summary>
    static string[] ShortScaleReference = new string[] { "K", "M", "B", "T", "q", "Q", "s", "S", " o", "N", "d", "U", "D", "t" };
}
