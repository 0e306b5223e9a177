/*
 * Sells six in-app store items and shows their labels. Tapping an item subscribes one of the b1–b6
 * handlers to the static PurchaseManager.OnPurchaseConsumable event and asks the PurchaseManager
 * on "ImageBuy" for the product at index 0–5. When that event fires, the handler applies the
 * reward and unsubscribes itself. Rewards either add money to World or set a flag with a three-day
 * end time on the "Camera" First component, saved to PlayerPrefs. Start writes the labels, lang
 * overwrites them for Russian-group system languages, and sec repaints the price slots every
 * second.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;

public class Buy : MonoBehaviour
{
    /// <summary>
    /// Store panel; sec only touches the labels while this object is active in the hierarchy,
    /// because GameObject.Find does not return inactive objects.
    /// </summary>
    public GameObject IBuy;
    private double buy1;
    private double buy2;
    // Use this for initialization
    void Start()
    {
        // The shown payout is World.getEmpLong() times a base amount, grown 14% per World.Number
        // step. For example, if getEmpLong returns 1 and Number is 2, the result is 200000 ×
        // 1.2996 = 259,920 before getMoney formats it.
        GameObject.Find("EmpBoost1").GetComponent <Text>().text = "You'll get: \n" + World.getMoney(World.getEmpLong() * 200000 * Math.Pow(1.14, World.Number));
        GameObject.Find("EmpBoost2").GetComponent <Text>().text = "You'll get: \n" + World.getMoney(World.getEmpLong() * 700000 * Math.Pow(1.14, World.Number));
        // Called after the English labels so its Russian texts overwrite them.
        lang();
        // Starts calling sec by name right away and then once per second for the life of this
        // component.
        InvokeRepeating("sec", 0f, 1f);
    }

    /// <summary>
    /// Unity calls this when a press and release both land on this object's collider. The same
    /// script sits on each store button, and the GameObject name picks the product.
    /// </summary>
    void OnMouseUpAsButton()
    {
        switch (this.gameObject.name)
        {
            case "EmpBuy1":
                // The handler is attached before the purchase starts so it is already listening
                // when the event fires. It is removed only inside the handler, so every click that
                // never completes leaves one more subscription behind.
                PurchaseManager.OnPurchaseConsumable += (b1);
                // The product index follows the button number minus one: EmpBuy1 maps to 0 and
                // EmpBuy6 maps to 5.
                GameObject.Find("ImageBuy").GetComponent<PurchaseManager>().BuyConsumable(0);
                break;
            case "EmpBuy2":
                PurchaseManager.OnPurchaseConsumable += (b2);
                GameObject.Find("ImageBuy").GetComponent<PurchaseManager>().BuyConsumable(1);
                break;
            case "EmpBuy3":
                PurchaseManager.OnPurchaseConsumable += (b3);
                GameObject.Find("ImageBuy").GetComponent<PurchaseManager>().BuyConsumable(2);
                break;
            case "EmpBuy4":
                PurchaseManager.OnPurchaseConsumable += (b4);
                GameObject.Find("ImageBuy").GetComponent<PurchaseManager>().BuyConsumable(3);
                break;
            case "EmpBuy5":
                PurchaseManager.OnPurchaseConsumable += (b5);
                GameObject.Find("ImageBuy").GetComponent<PurchaseManager>().BuyConsumable(4);
                break;
            case "EmpBuy6":
                PurchaseManager.OnPurchaseConsumable += (b6);
                GameObject.Find("ImageBuy").GetComponent<PurchaseManager>().BuyConsumable(5);
                break;

        }
    }
    /// <summary>
    /// Adds the same amount that the EmpBoost1 label shows, worked out again from the current World
    /// values at the moment of payment.
    /// </summary>
    public void b1(PurchaseEventArgs args)
    {
        World.money += World.getEmpLong() * 200000 * Math.Pow(1.14, World.Number);
        // Detaches itself so a later purchase does not pay this reward again.
        PurchaseManager.OnPurchaseConsumable -= (b1);
    }
    public void b2(PurchaseEventArgs args)
    {
        // Same formula as b1 with a 700000 base, which is 3.5 times the first reward.
        World.money += World.getEmpLong() * 700000 * Math.Pow(1.14, World.Number);
        PurchaseManager.OnPurchaseConsumable -= (b2);
    }
    /// <summary>
    /// Sets the buysale flag and gives it an end time three days from now. It updates First's
    /// fields and also persists them to PlayerPrefs.
    /// </summary>
    public void b3(PurchaseEventArgs args)
    {
        World.buysale = 1;
        PlayerPrefs.SetInt("buysale", World.buysale);
        DateTime dr = DateTime.Now.AddDays(3);
        GameObject.Find("Camera").GetComponent<First>().timesale = dr;
        // The span is measured with a second call to DateTime.Now, so it comes out a few ticks
        // under three days. sec shows it as D:H:M:S.
        GameObject.Find("Camera").GetComponent<First>().spansale = dr - DateTime.Now;
        // PlayerPrefs holds only ints, floats and strings, so the end time is saved as six
        // separate int fields.
        PlayerPrefs.SetInt("saleyear", dr.Year);
        PlayerPrefs.SetInt("salemonth", dr.Month);
        PlayerPrefs.SetInt("saleday", dr.Day);
        PlayerPrefs.SetInt("salehour", dr.Hour);
        PlayerPrefs.SetInt("saleminute", dr.Minute);
        PlayerPrefs.SetInt("salesecond", dr.Second);
        // Writes the prefs to disk now instead of waiting for the application to quit.
        PlayerPrefs.Save();
        PurchaseManager.OnPurchaseConsumable -= (b3);
    }
    /// <summary>
    /// Same pattern as b3, using the buyrev flag, First's timerev and spanrev, and the "rev" keys.
    /// </summary>
    public void b4(PurchaseEventArgs args)
    {
        World.buyrev = 1;
        PlayerPrefs.SetInt("buyrev", World.buyrev);
        DateTime dr = DateTime.Now.AddDays(3);
        GameObject.Find("Camera").GetComponent<First>().timerev = dr;
        GameObject.Find("Camera").GetComponent<First>().spanrev = dr - DateTime.Now;
        PlayerPrefs.SetInt("revyear", dr.Year);
        PlayerPrefs.SetInt("revmonth", dr.Month);
        PlayerPrefs.SetInt("revday", dr.Day);
        PlayerPrefs.SetInt("revhour", dr.Hour);
        PlayerPrefs.SetInt("revminute", dr.Minute);
        PlayerPrefs.SetInt("revsecond", dr.Second);
        PlayerPrefs.Save();
        PurchaseManager.OnPurchaseConsumable -= (b4);
    }
    /// <summary>
    /// Same pattern as b3, using the buysal flag, First's timesal and spansal, and the "sal" keys.
    /// </summary>
    public void b5(PurchaseEventArgs args)
    {
        World.buysal = 1;
        PlayerPrefs.SetInt("buysal", World.buysal);
        DateTime dr = DateTime.Now.AddDays(3);
        GameObject.Find("Camera").GetComponent<First>().timesal = dr;
        GameObject.Find("Camera").GetComponent<First>().spansal = dr - DateTime.Now;
        PlayerPrefs.SetInt("salyear", dr.Year);
        PlayerPrefs.SetInt("salmonth", dr.Month);
        PlayerPrefs.SetInt("salday", dr.Day);
        PlayerPrefs.SetInt("salhour", dr.Hour);
        PlayerPrefs.SetInt("salminute", dr.Minute);
        PlayerPrefs.SetInt("salsecond", dr.Second);
        PlayerPrefs.Save();
        PurchaseManager.OnPurchaseConsumable -= (b5);
    }
    /// <summary>
    /// Adds 5 taxis to every country in World.allopen. It adds 5 of each other vehicle type only
    /// where that country has the matching building.
    /// </summary>
    public void b6(PurchaseEventArgs args)
    {
        foreach (Country o in World.allopen)
        {
            o.Taxi += 5;
            if (o.Build4 > 0)
                o.Microbus += 5;
            if (o.Build2 > 0)
                o.Prokat += 5;
            if (o.Build3 > 0)
                o.Troll += 5;
            if (o.Build5 > 0)
                o.Truck += 5;
            // Build4 gates both Microbus and Bus, so a country that has Build4 gets both kinds.
            if (o.Build4 > 0)
                o.Bus += 5;

            // Saves each country's vehicle counts as soon as that country is changed.
            o.SaveAuto();
        }
        PurchaseManager.OnPurchaseConsumable -= (b6);
    }
    /// <summary>
    /// Replaces every store name, reward and price label with Russian text and ruble prices. It
    /// does this only when the system language is Russian, Belarusian or Ukrainian; otherwise the
    /// scene's own texts stay.
    /// </summary>
    void lang()
    {
        if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
        {
            GameObject.Find("EmpName1").GetComponent<Text>().text = "Кейс с деньгами";
            GameObject.Find("EmpBoost1").GetComponent<Text>().text = "Вы получите: \n" + World.getMoney(World.getEmpLong() * 200000 * Math.Pow(1.14, World.Number));
            GameObject.Find("EmpPriceBuy1").GetComponent<Text>().text = "35 руб.";
            GameObject.Find("EmpName2").GetComponent<Text>().text = "Мешок денег";
            GameObject.Find("EmpBoost2").GetComponent<Text>().text = "Вы получите: \n" + World.getMoney(World.getEmpLong() * 700000 * Math.Pow(1.14, World.Number));
            GameObject.Find("EmpPriceBuy2").GetComponent<Text>().text = "99 руб.";
            GameObject.Find("EmpName3").GetComponent<Text>().text = "Дешевый транспорт";
            GameObject.Find("EmpBoost3").GetComponent<Text>().text = "Стоимость транспорта -50% на 3 дня";
            GameObject.Find("EmpPriceBuy3").GetComponent<Text>().text = "119 руб.";
            GameObject.Find("EmpName4").GetComponent<Text>().text = "Дополнительный доход";
            GameObject.Find("EmpBoost4").GetComponent<Text>().text = "Доход от транспорта x2 на 3 дня";
            GameObject.Find("EmpPriceBuy4").GetComponent<Text>().text = "119 руб.";
            GameObject.Find("EmpName5").GetComponent<Text>().text = "Отсутствие зарплаты";
            GameObject.Find("EmpBoost5").GetComponent<Text>().text = "Отсутствие зарплаты на 3 дня";
            GameObject.Find("EmpPriceBuy5").GetComponent<Text>().text = "85 руб.";
            GameObject.Find("EmpName6").GetComponent<Text>().text = "Обновление автопарка";
            GameObject.Find("EmpBoost6").GetComponent<Text>().text = "+5 каждого доступного транспорта в каждой открытой стране";
            GameObject.Find("EmpPriceBuy6").GetComponent<Text>().text = "349 руб.";

            GameObject.Find("TopText").GetComponent<Text>().text = "магазин";

        }
    }
    /// <summary>
    /// For items 3–5, shows the remaining time while the flag is 1 and the price otherwise. The
    /// remaining time is read from First's span fields, which this method does not change.
    /// </summary>
    void sec()
    {
        if (IBuy.activeInHierarchy)
        {
            if (World.buysale == 1)
            {
                // The fields are not zero-padded; a span of 2 days, 5 h, 3 min and 9 s shows as
                // "2:5:3:9".
                GameObject.Find("EmpPriceBuy3").GetComponent<Text>().text = GameObject.Find("Camera").GetComponent<First>().spansale.Days.ToString() + ":" + GameObject.Find("Camera").GetComponent<First>().spansale.Hours.ToString() + ":" + GameObject.Find("Camera").GetComponent<First>().spansale.Minutes.ToString() + ":" + GameObject.Find("Camera").GetComponent<First>().spansale.Seconds.ToString();

            }
            else
            {
                // Writes the English price first and overwrites it with rubles for the Russian
                // language group, the same order used in Start and lang.
                GameObject.Find("EmpPriceBuy3").GetComponent<Text>().text = "1.99$";
                if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
                {
                    GameObject.Find("EmpPriceBuy3").GetComponent<Text>().text = "119 руб.";
                }
            }
            if (World.buyrev == 1)
            {
                GameObject.Find("EmpPriceBuy4").GetComponent<Text>().text = GameObject.Find("Camera").GetComponent<First>().spanrev.Days.ToString() + ":" + GameObject.Find("Camera").GetComponent<First>().spanrev.Hours.ToString() + ":" + GameObject.Find("Camera").GetComponent<First>().spanrev.Minutes.ToString() + ":" + GameObject.Find("Camera").GetComponent<First>().spanrev.Seconds.ToString();

            }
            else
            {
                GameObject.Find("EmpPriceBuy4").GetComponent<Text>().text = "1.99$";
                if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
                {
                    GameObject.Find("EmpPriceBuy4").GetComponent<Text>().text = "119 руб.";
                }
            }
            if (World.buysal == 1)
            {
                GameObject.Find("EmpPriceBuy5").GetComponent<Text>().text = GameObject.Find("Camera").GetComponent<First>().spansal.Days.ToString() + ":" + GameObject.Find("Camera").GetComponent<First>().spansal.Hours.ToString() + ":" + GameObject.Find("Camera").GetComponent<First>().spansal.Minutes.ToString() + ":" + GameObject.Find("Camera").GetComponent<First>().spansal.Seconds.ToString();

            }
            else
            {
                GameObject.Find("EmpPriceBuy5").GetComponent<Text>().text = "1.49$";
                if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
                {
                    GameObject.Find("EmpPriceBuy5").GetComponent<Text>().text = "85 руб.";
                }
            }
        }
    }
    /// <summary>
    /// Public way to refresh the two money-reward labels from the current World values, for example
    /// after getEmpLong or Number has changed.
    /// </summary>
    public void upd()
    {
        GameObject.Find("EmpBoost1").GetComponent<Text>().text = "You'll get: \n" + World.getMoney(World.getEmpLong() * 200000 * Math.Pow(1.14, World.Number));
        GameObject.Find("EmpBoost2").GetComponent<Text>().text = "You'll get: \n" + World.getMoney(World.getEmpLong() * 700000 * Math.Pow(1.14, World.Number));
        if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
        {
            GameObject.Find("EmpBoost1").GetComponent<Text>().text = "Вы получите: \n" + World.getMoney(World.getEmpLong() * 200000 * Math.Pow(1.14, World.Number));
            GameObject.Find("EmpBoost2").GetComponent<Text>().text = "Вы получите: \n" + World.getMoney(World.getEmpLong() * 700000 * Math.Pow(1.14, World.Number));
        }
    }
}
