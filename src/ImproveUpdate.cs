/*
 * Keeps the upgrade panel's buttons in step with the player's money. Once a second, and whenever
 * other code calls sec(), it rewrites the money label. For each of five upgrade rows it also picks
 * an enabled or disabled sprite for a buy button and for an ad button. The checks read the shared
 * static World.money, World.k and World.count, so they reflect purchases made anywhere. lang()
 * runs at start and again from Navigate after the panel slides in, writing Russian captions when
 * the system language is Russian, Belarusian or Ukrainian.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImproveUpdate : MonoBehaviour
{
    /// <summary>
    /// Sprite pairs swapped by sec(): the buy pair goes on each BuildBuyN image, the ad pair on
    /// each BuildAdN image.
    /// </summary>
    public Sprite buyactive,buynoactive,adactive,adnoactive;
    /// <summary>
    /// Its active state gates sec(). The lookups inside go through GameObject.Find("Improve") by
    /// name rather than this reference, and GameObject.Find returns only active objects.
    /// </summary>
    public GameObject Improve;
	// Use this for initialization
	void Start () {
        // Called by name with no delay and a one-second period, so it starts at once and keeps
        // firing while the panel is hidden, returning at the gate. Renaming sec() would break this
        // string lookup without a compile error.
        InvokeRepeating("sec", 0, 1f);
        lang();
    }

    // Update is called once per frame
    void Update () {
		
	}
    /// <summary>
    /// Public so Navigate can call it right after switching to this panel, which makes the sprites
    /// correct at once instead of up to a second later.
    /// </summary>
    public void sec()
    {
        
        
        // Skips all work while the panel is hidden; the timer still fires every second.
        if (Improve.activeInHierarchy)
        {
            // World.getMoney turns the numeric balance into the label string.
            GameObject.Find("MoneyText").GetComponent<Text>().text= World.getMoney(World.money);
            // The comparison is inclusive: with a price of 100, a balance of exactly 100 already
            // shows the active buy sprite. Every lookup walks Improve/Scroll
            // View/Viewport/ContentNA/BuildN by name, so renaming any of these objects makes Find
            // return null and the chained call throw.
            if (World.money >= World.count.getImprovePrice1() ) { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build1").transform.Find("BuildBuy1").GetComponent<Image>().sprite = buyactive; }
            else { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build1").transform.Find("BuildBuy1").GetComponent<Image>().sprite = buynoactive; }
            // The ad button needs the price times World.k: with a price of 100 and k of 3, it
            // turns active only at 300 or more.
            if (World.money >= World.count.getImprovePrice1()*World.k) { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build1").transform.Find("BuildAd1").GetComponent<Image>().sprite = adactive; }
            else { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build1").transform.Find("BuildAd1").GetComponent<Image>().sprite = adnoactive; }
            // Row 2 has the same two checks as row 1 and no level limit.
            if (World.money >= World.count.getImprovePrice2() ) { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build2").transform.Find("BuildBuy2").GetComponent<Image>().sprite = buyactive; }
            else { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build2").transform.Find("BuildBuy2").GetComponent<Image>().sprite = buynoactive; }
            if (World.money  >= World.count.getImprovePrice2()*World.k ) { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build2").transform.Find("BuildAd2").GetComponent<Image>().sprite = adactive; }
            else { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build2").transform.Find("BuildAd2").GetComponent<Image>().sprite = adnoactive; }
            // Rows 3 to 5 also require their counter (Up3, Up4, Up5) to be below 20. At 20 both
            // buttons of the row show the inactive sprites whatever the balance, e.g. Up3 = 20
            // with ample money still gives buynoactive.
            if (World.money >= World.count.getImprovePrice3() && World.count.Up3<20) { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build3").transform.Find("BuildBuy3").GetComponent<Image>().sprite = buyactive; }
            else { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build3").transform.Find("BuildBuy3").GetComponent<Image>().sprite = buynoactive; }
            if (World.money  >= World.count.getImprovePrice3()*World.k && World.count.Up3<20) { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build3").transform.Find("BuildAd3").GetComponent<Image>().sprite = adactive; }
            else { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build3").transform.Find("BuildAd3").GetComponent<Image>().sprite = adnoactive; }
            if (World.money >= World.count.getImprovePrice4() && World.count.Up4<20) { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildBuy4").GetComponent<Image>().sprite = buyactive; }
            else { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildBuy4").GetComponent<Image>().sprite = buynoactive; }
            if (World.money  >= World.count.getImprovePrice4()*World.k && World.count.Up4<20) { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildAd4").GetComponent<Image>().sprite = adactive; }
            else { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildAd4").GetComponent<Image>().sprite = adnoactive; }
            if (World.money >= World.count.getImprovePrice5() && World.count.Up5<20) { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildBuy5").GetComponent<Image>().sprite = buyactive; }
            else { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildBuy5").GetComponent<Image>().sprite = buynoactive; }
            if (World.money  >= World.count.getImprovePrice5()*World.k && World.count.Up5<20) { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildAd5").GetComponent<Image>().sprite = adactive; }
            else { GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildAd5").GetComponent<Image>().sprite = adnoactive; }





        }
    }
    /// <summary>
    /// Writes fixed Russian text for the three tab captions and for each row's name and effect
    /// line, but only for the three listed system languages. For any other language nothing changes
    /// and the scene's own text stays. It does no active check of its own and relies on an object
    /// named Improve being active, since GameObject.Find skips inactive ones.
    /// </summary>
    public void lang()
    {
        if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
        {
            // Tab captions live under ImageI, outside the scroll content.
            GameObject.Find("Improve").transform.Find("ImageI").transform.Find("builtxt").GetComponent<Text>().text = "здания";
            GameObject.Find("Improve").transform.Find("ImageI").transform.Find("transtxt").GetComponent<Text>().text = "транспорт";
            GameObject.Find("Improve").transform.Find("ImageI").transform.Find("imprtxt").GetComponent<Text>().text = "улучшения";
            // Each row gets a BuildNameN title and a BuildBoostN line for its effect; the row
            // numbers match the ones sec() colours.
            GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build1").transform.Find("BuildName1").GetComponent<Text>().text = "повышение квалификации";
            GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build1").transform.Find("BuildBoost1").GetComponent<Text>().text = "доход:  + 2%";
            GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build2").transform.Find("BuildName2").GetComponent<Text>().text = "повышение зарплаты";
            GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build2").transform.Find("BuildBoost2").GetComponent<Text>().text = "зарплата:  + 2%;  доход:  + 3%";
            GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build3").transform.Find("BuildName3").GetComponent<Text>().text = "тренинг сотрудников";
            GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build3").transform.Find("BuildBoost3").GetComponent<Text>().text = "зарплата:  - 1%";
            GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildName4").GetComponent<Text>().text = "контракт на строительство";
            GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildBoost4").GetComponent<Text>().text = "стоимость зданий:  - 2%";
            GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildName5").GetComponent<Text>().text = "контракт на поставку";
            GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildBoost5").GetComponent<Text>().text = "стоимость транспорта:  - 2%";



        }

    }
}
