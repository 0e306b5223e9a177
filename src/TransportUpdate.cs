/*
 * Runs a transport purchase panel in a Unity scene. It fills each vehicle's level, price, revenue
 * and staff labels from the shared World.count state, and each second it switches every buy button
 * between the buy and nobuy sprites based on World.money and building unlocks. Start calls up once
 * to fill the cards, then schedules sec to repeat every second, then calls lang to rename
 * headings. Within this class only Start calls up, so the card text stays as it is until up runs
 * again. Every label is found through GameObject.Find by a fixed object name, so each named object
 * must exist and be active when the lookup runs.
 */
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

public class TransportUpdate : MonoBehaviour {
    /// <summary>
    /// Panel root: sec only refreshes anything while this object is active in the hierarchy.
    /// </summary>
    public GameObject tr;
    /// <summary>
    /// Sprite shown on a buy button when the player has enough money and the required building;
    /// nobuy is shown in every other case.
    /// </summary>
    public Sprite buy;
    public Sprite nobuy;

    /// <summary>
    /// The order here matters: up fills the cards first, then InvokeRepeating schedules sec with no
    /// delay and a one-second period. lang runs last and changes only names and headings, so it
    /// does not conflict with the labels that up writes.
    /// </summary>
    private void Start()
    {
        up();
        // sec is looked up by its name as a string, so renaming the method without changing this
        // string stops the once-per-second refresh.
        InvokeRepeating("sec", 0f, 1f);
        lang();
    }

    /// <summary>
    /// Refreshes the money display, the six buy-button sprites, and the total revenue and salary
    /// lines. Prices come from World.count on every tick, so a button changes sprite within about a
    /// second after money crosses a price.
    /// </summary>
    public void sec()
    {
        // GameObject.Find does not return inactive objects, so this check keeps the lookups below
        // from running while the panel is hidden.
        if (tr.activeInHierarchy == true)
        {
            GameObject.Find("MoneyText").GetComponent<Text>().text = World.getMoney(World.money);
            // The taxi has no building requirement, so only money decides its sprite. For example,
            // with money 500 and a taxi price of 400 it shows buy; with money 300 it shows nobuy.
            if (World.money >= World.count.getTaxiPrice())
            {
                GameObject.Find("transbuy1").GetComponent<Image>().sprite = buy;
            }
            else
            {
                GameObject.Find("transbuy1").GetComponent<Image>().sprite = nobuy;
            }

            // Every vehicle from the second onward needs both money and a building count above
            // zero. With money of 10,000 and Build2 at 0, this still shows nobuy.
            if (World.money >= World.count.getProkatPrice() && World.count.Build2 > 0)
            {
                GameObject.Find("transbuy2").GetComponent<Image>().sprite = buy;
            }
            else
            {
                GameObject.Find("transbuy2").GetComponent<Image>().sprite = nobuy;
            }

            if (World.money >= World.count.getTrollPrice() && World.count.Build3 > 0)
            {
                GameObject.Find("transbuy3").GetComponent<Image>().sprite = buy;
            }
            else
            {
                GameObject.Find("transbuy3").GetComponent<Image>().sprite = nobuy;
            }

            if (World.money >= World.count.getMicrobusPrice() && World.count.Build4 > 0)
            {
                GameObject.Find("transbuy4").GetComponent<Image>().sprite = buy;
            }
            else
            {
                GameObject.Find("transbuy4").GetComponent<Image>().sprite = nobuy;
            }

            // The bus uses Build4, the same count as the microbus, which matches up, where both
            // cards show the same required building.
            if (World.money >= World.count.getBusPrice() && World.count.Build4 > 0)
            {
                GameObject.Find("transbuy5").GetComponent<Image>().sprite = buy;
            }
            else
            {
                GameObject.Find("transbuy5").GetComponent<Image>().sprite = nobuy;
            }

            // Trucks are unlocked by Build5, not by a sixth count.
            if (World.money >= World.count.getTruckPrice() && World.count.Build5 > 0)
            {
                GameObject.Find("transbuy6").GetComponent<Image>().sprite = buy;
            }
            else
            {
                GameObject.Find("transbuy6").GetComponent<Image>().sprite = nobuy;
            }

            // The English text is written first and then overwritten for Russian, Belarusian and
            // Ukrainian system languages. Every localized label in this class uses this
            // write-then-overwrite pattern, so any new English label needs a matching overwrite.
            GameObject.Find("Revtxt").GetComponent<Text>().text = "Revenue/s:  " + World.count.pricetxt(World.count.getIncome());
            GameObject.Find("Saltxt").GetComponent<Text>().text = "Salary/h:  " + World.count.pricetxt(World.count.getSalary());
            if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
            {
                GameObject.Find("Revtxt").GetComponent<Text>().text = "доход/с:  " + World.count.pricetxt(World.count.getIncome());
                GameObject.Find("Saltxt").GetComponent<Text>().text = "зарплата/ч:  " + World.count.pricetxt(World.count.getSalary());
            }
        }  
    }

    /// <summary>
    /// Rebuilds the level counters and the six vehicle cards from World.count. A card whose
    /// building count is above zero shows its price, revenue and employee count. Otherwise its
    /// price and employee labels are blanked and the revenue label names the building that is
    /// needed.
    /// </summary>
    public void up()
    {
        GameObject.Find("lvl1").GetComponent<Text>().text = World.count.Taxi.ToString();
        GameObject.Find("lvl2").GetComponent<Text>().text = World.count.Prokat.ToString();
        GameObject.Find("lvl3").GetComponent<Text>().text = World.count.Troll.ToString();
        GameObject.Find("lvl4").GetComponent<Text>().text = World.count.Microbus.ToString();
        GameObject.Find("lvl5").GetComponent<Text>().text = World.count.Bus.ToString();
        GameObject.Find("lvl6").GetComponent<Text>().text = World.count.Truck.ToString();

        // The taxi card is always shown as unlocked. employ1 is written only in the
        // Russian-language branch, so in any other language it keeps the text it already had in
        // the scene.
        GameObject.Find("price1").GetComponent<Text>().text = "price:  " + World.count.pricetxt(World.count.getTaxiPrice());
        GameObject.Find("revenue1").GetComponent<Text>().text = "revenue/s:  " + World.count.pricetxt(World.count.getTaxiRevenue());
        if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
        {
            GameObject.Find("price1").GetComponent<Text>().text = "цена:  " + World.count.pricetxt(World.count.getTaxiPrice());
            GameObject.Find("revenue1").GetComponent<Text>().text = "доход/с:  " + World.count.pricetxt(World.count.getTaxiRevenue());
            GameObject.Find("employ1").GetComponent<Text>().text = "сотрудники:  1";
        }

        // Build2 above zero unlocks the second card, and its prices and revenue come from the
        // matching World.count getters.
        if (World.count.Build2 > 0)
        {
            GameObject.Find("price2").GetComponent<Text>().text = "price:  " + World.count.pricetxt(World.count.getProkatPrice());
            GameObject.Find("revenue2").GetComponent<Text>().text = "revenue/s:  " + World.count.pricetxt(World.count.getProkatRevenue());
            GameObject.Find("employ2").GetComponent<Text>().text = "employees:  1";
            if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
            {
                GameObject.Find("price2").GetComponent<Text>().text = "цена:  " + World.count.pricetxt(World.count.getProkatPrice());
                GameObject.Find("revenue2").GetComponent<Text>().text = "доход/с:  " + World.count.pricetxt(World.count.getProkatRevenue());
                GameObject.Find("employ2").GetComponent<Text>().text = "сотрудники:  1";
            }
        }
        else
        {
            // A single space blanks the label while the revenue label shows the requirement
            // instead.
            GameObject.Find("price2").GetComponent<Text>().text = " ";
            GameObject.Find("revenue2").GetComponent<Text>().text = "Required:\ncar park";
            GameObject.Find("employ2").GetComponent<Text>().text = " ";
            if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
            {
                GameObject.Find("revenue2").GetComponent<Text>().text = "Требуется:\nавтопарк";
            }
        }

        if (World.count.Build3 > 0)
        {
            GameObject.Find("price3").GetComponent<Text>().text = "price:  " + World.count.pricetxt(World.count.getTrollPrice());
            GameObject.Find("revenue3").GetComponent<Text>().text = "revenue/s:  " + World.count.pricetxt(World.count.getTrollRevenue());
            GameObject.Find("employ3").GetComponent<Text>().text = "employees:  2";
            if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
            {
                GameObject.Find("price3").GetComponent<Text>().text = "цена:  " + World.count.pricetxt(World.count.getTrollPrice());
                GameObject.Find("revenue3").GetComponent<Text>().text = "доход/с:  " + World.count.pricetxt(World.count.getTrollRevenue());
                GameObject.Find("employ3").GetComponent<Text>().text = "сотрудники:  2";
            }
        }
        else
        {
            GameObject.Find("price3").GetComponent<Text>().text = " ";
            GameObject.Find("revenue3").GetComponent<Text>().text = "Required:\ndepot";
            GameObject.Find("employ3").GetComponent<Text>().text = " ";
            if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
            {
                GameObject.Find("revenue3").GetComponent<Text>().text = "Требуется:\nдепо";
            }
        }

        // Build4 unlocks both the fourth and fifth cards together, so these two branches always
        // write all six of their labels in step.
        if (World.count.Build4 > 0)
        {
            GameObject.Find("price4").GetComponent<Text>().text = "price:  " + World.count.pricetxt(World.count.getMicrobusPrice());
            GameObject.Find("revenue4").GetComponent<Text>().text = "revenue/s:  " + World.count.pricetxt(World.count.getMicrobusRevenue());
            GameObject.Find("employ4").GetComponent<Text>().text = "employees:  2";

            GameObject.Find("price5").GetComponent<Text>().text = "price:  " + World.count.pricetxt(World.count.getBusPrice());
            GameObject.Find("revenue5").GetComponent<Text>().text = "revenue/s:  " + World.count.pricetxt(World.count.getBusRevenue());
            GameObject.Find("employ5").GetComponent<Text>().text = "employees:  2";
            if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
            {
                GameObject.Find("price4").GetComponent<Text>().text = "цена:  " + World.count.pricetxt(World.count.getMicrobusPrice());
                GameObject.Find("revenue4").GetComponent<Text>().text = "доход/с:  " + World.count.pricetxt(World.count.getMicrobusRevenue());
                GameObject.Find("employ4").GetComponent<Text>().text = "сотрудники:  2";

                GameObject.Find("price5").GetComponent<Text>().text = "цена:  " + World.count.pricetxt(World.count.getBusPrice());
                GameObject.Find("revenue5").GetComponent<Text>().text = "доход/с:  " + World.count.pricetxt(World.count.getBusRevenue());
                GameObject.Find("employ5").GetComponent<Text>().text = "сотрудники:  2";
            }
        }
        else
        {
            GameObject.Find("price4").GetComponent<Text>().text = " ";
            GameObject.Find("revenue4").GetComponent<Text>().text = "Required:\nbus station";
            GameObject.Find("employ4").GetComponent<Text>().text = " ";

            GameObject.Find("price5").GetComponent<Text>().text = " ";
            GameObject.Find("revenue5").GetComponent<Text>().text = "Required:\nbus station";
            GameObject.Find("employ5").GetComponent<Text>().text = " ";
            if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
            {
                GameObject.Find("revenue4").GetComponent<Text>().text = "Требуется:\nавтостанция";
                GameObject.Find("revenue5").GetComponent<Text>().text = "Требуется:\nавтостанция";
            }
        }

        // Build5 unlocks the truck card, which lists three employees, the highest count among the
        // six cards.
        if (World.count.Build5 > 0)
        {
            GameObject.Find("price6").GetComponent<Text>().text = "price:  " + World.count.pricetxt(World.count.getTruckPrice()); ;
            GameObject.Find("revenue6").GetComponent<Text>().text = "revenue/s:  " + World.count.pricetxt(World.count.getTruckRevenue()); 
            GameObject.Find("employ6").GetComponent<Text>().text = "employees:  3";
            if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
            {
                GameObject.Find("price6").GetComponent<Text>().text = "цена:  " + World.count.pricetxt(World.count.getTruckPrice());
                GameObject.Find("revenue6").GetComponent<Text>().text = "доход/с:  " + World.count.pricetxt(World.count.getTruckRevenue());
                GameObject.Find("employ6").GetComponent<Text>().text = "сотрудники:  3";
            }
        }
        else
        {
            // This label is cleared with string.Empty rather than the single space used by the
            // other locked cards.
            GameObject.Find("price6").GetComponent<Text>().text = string.Empty;
            GameObject.Find("revenue6").GetComponent<Text>().text = "Required:\nparking\nfor trucks";
            GameObject.Find("employ6").GetComponent<Text>().text = " ";
            if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
            {
                GameObject.Find("revenue6").GetComponent<Text>().text = "Требуется:\nстоянка\nгрузовиков";
            }
        }
    }

    /// <summary>
    /// Called once from Start. It replaces the six vehicle names and the three tab headings only
    /// when the system language is Russian, Belarusian or Ukrainian. For any other language these
    /// labels keep the text they were given in the scene.
    /// </summary>
    void lang()
    {
        if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
        {
            GameObject.Find("name1").GetComponent<Text>().text = "такси";
            GameObject.Find("name2").GetComponent<Text>().text = "прокат авто";
            GameObject.Find("name3").GetComponent<Text>().text = "троллейбус";
            GameObject.Find("name4").GetComponent<Text>().text = "микроавтобус";
            GameObject.Find("name5").GetComponent<Text>().text = "автобус";
            GameObject.Find("name6").GetComponent<Text>().text = "грузовик";
            GameObject.Find("builtxt").GetComponent<Text>().text = "здания";
            GameObject.Find("transtxt").GetComponent<Text>().text = "транспорт";
            GameObject.Find("imprtxt").GetComponent<Text>().text = "улучшения";
        }
    }
}
