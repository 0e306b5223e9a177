// Stand-in for the game's Unity scene "First", which is not in the first commit: it builds in code
// every object that a script finds by name, by path or by tag, with the components the scripts
// take from it, and sets every public field of the scripts to the object or placeholder sprite it
// stands for. Labels carry the scene's English texts; the scripts set the Russian ones.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class FirstScene
{
    static readonly Dictionary<string, string[]> regions = new Dictionary<string, string[]>
    {
        ["NA"] = new[] { "USA", "Canada", "Mexico" },
        ["SA"] = new[] { "Argentina", "Paraguay", "Brazil", "Uruguay", "Chile", "Venezuela", "Bolivia", "Colombia", "Ecuador", "Peru", "Suriname" },
        ["Europe"] = new[] { "Austria", "Belarus", "Bulgaria", "Estonia", "Finland", "France", "Germany", "Greece", "Ireland", "Italy", "Latvia", "Lithuania", "Norway", "Poland", "Portugal", "Romania", "Russia", "Serbia", "Slovakia", "Slovenia", "Spain", "Sweden", "Ukraine", "United Kingdom" },
        ["Asia"] = new[] { "Afghanistan", "China", "India", "Iran", "Iraq", "Japan", "Kazakhstan", "Mongolia", "Myanmar", "North Korea", "Oman", "Pakistan", "Saudi Arabia", "South Korea", "Syria", "Thailand", "Turkey", "Uzbekistan", "Vietnam", "Yemen" },
        ["Oceania"] = new[] { "Australia", "New Zealand" },
        ["Africa"] = new[] { "Algeria", "Angola", "Botswana", "Cameroon", "Central African Republic", "Chad", "Kenya", "Liberia", "Libya", "Madagascar", "Mali", "Mauritania", "Morocco", "Mozambique", "Namibia", "Niger", "Nigeria", "Somalia", "South Africa", "Sudan", "Tanzania", "Zambia", "Zimbabwe", "Dem Rep of the Congo", "Egypt", "Ethiopia", "Gabon", "Ghana" },
    };

    /// <summary>Objects that a script field names under another name.</summary>
    static readonly Dictionary<string, string> fieldObjects = new Dictionary<string, string>
    {
        ["window"] = "Window", ["Build"] = "Builds", ["Buy"] = "ImageBuy", ["IBuy"] = "ImageBuy", ["windowNeed"] = "WindowNeed",
        ["Emp"] = "Employees", ["skill"] = "Skills", ["tr"] = "Transport",
    };

    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

    public static void Build()
    {
        named.Clear();
        O("Camera").AddComponent<First>().gameObject.AddComponent<AudioSource>();
        T("TopText", null, "Statistics").gameObject.AddComponent<AudioSource>();
        T("MoneyText", null);
        GameObject home = O("buthome");
        home.AddComponent<MapAmerica>();
        home.AddComponent<Image>().sprite = Resources.Load<Sprite>("Home");

        GameObject map = O("ContentNA");
        foreach (KeyValuePair<string, string[]> region in regions)
        {
            GameObject r = O(region.Key, map, region.Key == "SA");
            foreach (string country in region.Value)
            {
                GameObject c = O(country, r);
                Image image = c.AddComponent<Image>();
                SpriteRenderer renderer = c.AddComponent<SpriteRenderer>();
                c.AddComponent<MapAmerica>();
                if (region.Key == "SA")
                {
                    image.sprite = Resources.Load<Sprite>(country);
                    renderer.sprite = Resources.Load<Sprite>(country + "1");
                }
            }
            if (region.Key == "NA")
            {
                GameObject alaska = O("Alaska", r);
                alaska.AddComponent<Image>();
                alaska.AddComponent<SpriteRenderer>();
            }
        }

        GameObject mapBottom = O("MapBottom", null, false);
        for (int i = 1; i <= 6; i++) Button<BotButton>("but" + i, mapBottom);
        O("masplus", mapBottom).AddComponent<mas>().gameObject.AddComponent<Animation>();
        O("masminus", mapBottom).AddComponent<mas>().gameObject.AddComponent<Animation>();

        GameObject bottom = O("FirstBottom");
        foreach (string b in new[] { "Empbut", "Skillsbut", "Buybut" }) O(b, bottom).AddComponent<FirstNavigate>();
        O("Mapbut", bottom).AddComponent<MapAmerica>();
        Labels(bottom, null, "Rtxt", "rating", "Achtxt", "achievements", "Etxt", "employees", "Stxt", "skills", "Maptxt", "map",
            "facetxt", "invite\nfriends", "Adtxt", "sponsor", "Ratetxt", "rate\nthe game", "buytxt", "shop");

        GameObject fon = O("Fon");
        for (int i = 1; i <= 10; i++) T("txt" + i, fon);
        EmployeesPanel(fon);
        SkillsPanel(fon);
        Shop(fon);

        GameObject window = O("Window", null, false);
        T("PriceCountry", window);
        T("NameCountry", window);
        Button<MapAmerica>("Yes", window);
        Button<MapAmerica>("No", window);
        GameObject need = O("WindowNeed", null, false);
        T("Needtxt", need, "required:");
        T("NeedCount", need);
        O("YesNeed", need).AddComponent<BotButton>();
        T("Helptxt", O("Help", null, false));
        T("HelptxtMap", O("HelpMap", null, false));
        T("HelptxtTr", O("HelpTr", null, false));

        TransportPanel();
        CountryPanel<Building, BuildingUpdate>("Builds", "ImageB", new[] { "taxi fleet", "car park", "depot", "bus station", "truck parking" },
            new[] { "taxi revenue:  + 5%", "", "", "", "" });
        CountryPanel<Improve, ImproveUpdate>("Improve", "ImageI", new[] { "advanced training", "salary rise", "staff training", "construction contract", "supply contract" },
            new[] { "revenue:  + 2%", "salary:  + 2%;  revenue:  + 3%", "salary:  - 1%", "building price:  - 2%", "transport price:  - 2%" });

        foreach (MonoBehaviour b in Engine.behaviours.ToList()) Wire(b);
    }

    static void EmployeesPanel(GameObject fon)
    {
        GameObject panel = O("Employees", fon, false);
        O("ScrollEmp", panel, true, "Employees").AddComponent<EmployeesUpdate>();
        Labels(panel, "Employees", "Employ", "employees", "SkillsNav", "skills");
        string[] names = { "", "", "accountant", "marketer", "lawyer", "", "director" };
        string[] boosts = { "", "", "salary:  - 2%", "sponsor income:  + 2%", "country price:  - 2%", "", "revenue:  + 2%" };
        foreach (int n in new[] { 2, 3, 4, 6 })
        {
            Labels(panel, "Employees", "EmpName" + n, names[n], "EmpBoost" + n, boosts[n], "EmpLvl" + n, "", "EmpPrice" + n, "", "EmpAdPrice" + n, "");
            Button<Employees>("EmpBuy" + n, panel).tag = "Employees";
            Button<Employees>("EmpAd" + n, panel).tag = "Employees";
        }
    }

    static void SkillsPanel(GameObject fon)
    {
        GameObject panel = O("Skills", fon, false);
        O("ScrollSkills", panel, true, "Skills").AddComponent<Skills>();
        string[] names = { "work", "attentiveness", "resourcefulness", "diligence", "confidence" };
        string[] boosts = { "", "revenue:  + 2%", "transport price:  - 1%", "building price:  - 1%", "staff price:  - 2%" };
        for (int n = 1; n <= 5; n++)
        {
            T("s" + n + "txt", panel, "", "Skills");
            GameObject prog = O("s" + n + "prog", panel, true, "Skills");
            prog.AddComponent<Skills>();
            prog.AddComponent<Image>();
            T("s" + n + "lvl", panel, "", "Skills");
            O("s" + n + "ProgFon", panel, true, "Skills").AddComponent<Image>();
            Labels(panel, "Skills", "SkillName" + n, names[n - 1], "SkillBoost" + n, boosts[n - 1]);
        }
        Labels(panel, "Skills", "Employ1", "employees", "SkillsNav1", "skills");
    }

    static void Shop(GameObject fon)
    {
        GameObject shop = O("ImageBuy", fon, false);
        shop.AddComponent<PurchaseManager>();
        string[] names = { "Case of money", "Bag of money", "Cheap transport", "Extra revenue", "No salary", "Fleet update" };
        string[] boosts = { "", "", "Transport price -50% for 3 days", "Transport revenue x2 for 3 days", "No salary for 3 days", "+5 of each available vehicle in each open country" };
        for (int n = 1; n <= 6; n++)
        {
            O("EmpBuy" + n, shop).AddComponent<Buy>();
            Labels(shop, null, "EmpName" + n, names[n - 1], "EmpBoost" + n, boosts[n - 1], "EmpPriceBuy" + n, "");
        }
    }

    static void TransportPanel()
    {
        GameObject panel = O("Transport", null, false);
        panel.AddComponent<Navigate>();
        panel.AddComponent<TransportUpdate>();
        Tabs(panel, "ImageT");
        GameObject scroll = O("Scroll View", panel, true, "Transport");
        scroll.AddComponent<ScrollRect>();
        string[] names = { "taxi", "car rental", "trolleybus", "minibus", "bus", "truck" };
        for (int n = 1; n <= 6; n++)
        {
            Labels(scroll, null, "lvl" + n, "", "price" + n, "", "revenue" + n, "", "employ" + n, "employees:  1", "name" + n, names[n - 1]);
            Button<Transport>("transbuy" + n, scroll);
        }
        Labels(panel, "Transport", "Revtxt", "", "Saltxt", "");
    }

    /// <summary>Builds or Improve: the panel, its tab bar and Scroll View/Viewport/ContentNA/BuildN rows.</summary>
    static void CountryPanel<TButton, TUpdate>(string name, string image, string[] names, string[] boosts)
        where TButton : MonoBehaviour, new() where TUpdate : MonoBehaviour, new()
    {
        GameObject panel = O(name, null, false);
        panel.AddComponent<TButton>();
        panel.AddComponent<TUpdate>();
        panel.AddComponent<Navigate>();
        Tabs(panel, image);
        GameObject content = O("ContentNA", O("Viewport", O("Scroll View", panel, true, name)));
        for (int n = 1; n <= 5; n++)
        {
            GameObject row = O("Build" + n, content);
            Button<TButton>("BuildBuy" + n, row);
            Button<TButton>("BuildAd" + n, row);
            Labels(row, null, "BuildName" + n, names[n - 1], "BuildBoost" + n, boosts[n - 1], "BuildLvl" + n, "", "BuildPrice" + n, "", "BuildAdPrice" + n, "");
        }
    }

    static void Tabs(GameObject panel, string image)
    {
        GameObject bar = O(image, panel, true, panel.name);
        foreach (string b in new[] { "butimpr", "butbui", "buttrans" }) O(b, bar).AddComponent<Navigate>();
        Labels(bar, null, "builtxt", "buildings", "transtxt", "transport", "imprtxt", "improvements");
    }

    static GameObject O(string name, GameObject parent = null, bool active = true, string tag = null)
    {
        GameObject o = new GameObject(name);
        if (parent != null) o.transform.SetParent(parent.transform);
        if (tag != null) o.tag = tag;
        o.SetActive(active);
        // Names repeat, such as ContentNA (the map, then the Builds and Improve lists) and Scroll
        // View (Transport, then Builds and Improve), and only the first object built under a name
        // is kept. Wire therefore gives each field of that name this first object, where the
        // scene's own fields point at objects picked in the editor.
        named.TryAdd(name, o);
        return o;
    }

    static Text T(string name, GameObject parent, string text = "", string tag = null)
    {
        Text t = O(name, parent, true, tag).AddComponent<Text>();
        t.text = text;
        return t;
    }

    /// <summary>Labels from pairs of name and text.</summary>
    static void Labels(GameObject parent, string tag, params string[] pairs)
    {
        for (int i = 0; i < pairs.Length; i += 2) T(pairs[i], parent, pairs[i + 1], tag);
    }

    /// <summary>A button: the script, an Image and an Animation.</summary>
    static GameObject Button<TScript>(string name, GameObject parent) where TScript : MonoBehaviour, new()
    {
        GameObject o = O(name, parent);
        o.AddComponent<TScript>();
        o.AddComponent<Image>();
        o.AddComponent<Animation>();
        return o;
    }

    /// <summary>
    /// Sets the script's public fields: objects by their name, sprites to placeholders named after
    /// the field, top to TopText, and the level and price labels t1, price1, ad1 of the staff and
    /// building rows to the labels of the script's own panel.
    /// </summary>
    static void Wire(MonoBehaviour b)
    {
        foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.FieldType == typeof(GameObject))
            {
                f.SetValue(b, named[fieldObjects.TryGetValue(f.Name, out string n) ? n : f.Name]);
            }
            else if (f.FieldType == typeof(Sprite))
            {
                f.SetValue(b, Resources.Load<Sprite>(f.Name));
            }
            else if (f.FieldType == typeof(Text))
            {
                // A field t1 on an Employees script becomes Lvl1 and then EmpLvl1, price2 becomes
                // EmpPrice2 and ad3 becomes EmpAdPrice3. The label is sought only under the
                // script's own panel, and a field with no such label is left null.
                string label = (b is Employees ? "Emp" : "Build") + f.Name.Replace("price", "Price").Replace("ad", "AdPrice").Replace("t", "Lvl");
                GameObject panel = named[b is Employees ? "Employees" : b is Building ? "Builds" : "Improve"];
                GameObject o = f.Name == "top" ? named["TopText"] : Engine.Tree(panel).FirstOrDefault(c => c.name == label);
                f.SetValue(b, o?.GetComponent<Text>());
            }
        }
    }
}
