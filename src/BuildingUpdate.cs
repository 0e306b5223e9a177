/*
 * Once per second, while the Build object is active in the hierarchy, this refreshes the money
 * label and sets each of the five buildings' buy and ad buttons to an active or inactive sprite.
 * The choice depends on the player's money and vehicle counts, all read from static World members.
 * Start schedules that check and calls lang once. lang rewrites the shop's headings and building
 * names when the system language is Russian, Belarusian or Ukrainian. The component keeps no state
 * of its own and looks up every UI object by name each time it writes to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingUpdate : MonoBehaviour
{
    /// <summary>
    /// The buy-button sprites are swapped in by sec; the ad pair below works the same way for the
    /// ad buttons.
    /// </summary>
    public Sprite buyactive;
    public Sprite buynoactive;
    public Sprite adactive;
    public Sprite adnoactive;
    /// <summary>
    /// This object is the gate checked at the top of sec; while it is inactive, no UI is touched.
    /// </summary>
    public GameObject Build;

    void Start()
    {
        // Scheduled by method name, so renaming sec stops the updates without a compile error. The
        // first call runs at once, and later calls run every second, so button states can lag up
        // to a second behind a change in money.
        InvokeRepeating("sec", 0f, 1f);
        // This runs only once. GameObject.Find returns only active objects, so Builds must be
        // active when Start runs or the chain throws.
        lang();
    }
    void Update()
    {
       

    }
    /// <summary>
    /// Each check reads price and counts fresh from World.count. If any object in a Find chain is
    /// missing, the exception ends the rest of this tick's updates.
    /// </summary>
    public void sec() {
        // While hidden, the buttons keep their last sprites until the next tick after the panel is
        // shown again.
        if (Build.activeInHierarchy)
        {
            // World.getMoney turns the money value into the label text.
            GameObject.Find("MoneyText").GetComponent<Text>().text = World.getMoney(World.money);

            // A buy button is active when money is at least the price, equality included. With
            // price 100 and money 100, it becomes active.
            if (World.money >= World.count.getBuildPrice1()) { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build1").transform.Find("BuildBuy1").GetComponent<Image>().sprite = buyactive; }
            else { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build1").transform.Find("BuildBuy1").GetComponent<Image>().sprite = buynoactive; }

            // The ad button needs the price multiplied by World.k. With price 100, k 3 and money
            // 250, buy is active but ad stays inactive.
            if (World.money >= World.count.getBuildPrice1() * World.k) { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build1").transform.Find("BuildAd1").GetComponent<Image>().sprite = adactive; }
            else { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build1").transform.Find("BuildAd1").GetComponent<Image>().sprite = adnoactive; }

            // Buildings 2 to 4 also require at least 10 of one vehicle count, Taxi here. The same
            // gate applies to both the buy and the ad button.
            if (World.money >= World.count.getBuildPrice2() && World.count.Taxi >= 10) { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build2").transform.Find("BuildBuy2").GetComponent<Image>().sprite = buyactive; }
            else { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build2").transform.Find("BuildBuy2").GetComponent<Image>().sprite = buynoactive; }

            if (World.money >= World.count.getBuildPrice2() * World.k && World.count.Taxi >= 10) { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build2").transform.Find("BuildAd2").GetComponent<Image>().sprite = adactive; }
            else { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build2").transform.Find("BuildAd2").GetComponent<Image>().sprite = adnoactive; }

            // Prokat is the vehicle count that gates building 3.
            if (World.money >= World.count.getBuildPrice3() && World.count.Prokat >= 10) { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build3").transform.Find("BuildBuy3").GetComponent<Image>().sprite = buyactive; }
            else { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build3").transform.Find("BuildBuy3").GetComponent<Image>().sprite = buynoactive; }

            if (World.money >= World.count.getBuildPrice3() * World.k && World.count.Prokat >= 10) { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build3").transform.Find("BuildAd3").GetComponent<Image>().sprite = adactive; }
            else { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build3").transform.Find("BuildAd3").GetComponent<Image>().sprite = adnoactive; }

            // Troll is the vehicle count that gates building 4.
            if (World.money >= World.count.getBuildPrice4() && World.count.Troll >= 10) { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildBuy4").GetComponent<Image>().sprite = buyactive; }
            else { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildBuy4").GetComponent<Image>().sprite = buynoactive; }

            if (World.money >= World.count.getBuildPrice4() * World.k && World.count.Troll >= 10) { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildAd4").GetComponent<Image>().sprite = adactive; }
            else { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildAd4").GetComponent<Image>().sprite = adnoactive; }

            // Building 5 requires both Bus and Microbus to be 10 or more; failing either one makes
            // both buttons inactive.
            if (World.money >= World.count.getBuildPrice5() && World.count.Bus >=10 && World.count.Microbus >= 10) { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildBuy5").GetComponent<Image>().sprite = buyactive; }
            else { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildBuy5").GetComponent<Image>().sprite = buynoactive; }

            if (World.money >= World.count.getBuildPrice5() * World.k && World.count.Bus >= 10 && World.count.Microbus >= 10) { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildAd5").GetComponent<Image>().sprite = adactive; }
            else { GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildAd5").GetComponent<Image>().sprite = adnoactive; }
        }
    }
    /// <summary>
    /// For any other language nothing is written, so the texts set in the scene stay as they are.
    /// Only building 1 gets a boost line; the other four get just a name.
    /// </summary>
    public void lang()
    {
        if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
        {
            // These three headings sit under ImageB rather than inside the scroll content.
            GameObject.Find("Builds").transform.Find("ImageB").transform.Find("builtxt").GetComponent<Text>().text = "здания";
            GameObject.Find("Builds").transform.Find("ImageB").transform.Find("transtxt").GetComponent<Text>().text = "транспорт";
            GameObject.Find("Builds").transform.Find("ImageB").transform.Find("imprtxt").GetComponent<Text>().text = "улучшения";
            GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build1").transform.Find("BuildName1").GetComponent<Text>().text = "таксопарк";
            GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build1").transform.Find("BuildBoost1").GetComponent<Text>().text = "доход такси:  + 5%";
            GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build2").transform.Find("BuildName2").GetComponent<Text>().text = "автопарк";
            GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build3").transform.Find("BuildName3").GetComponent<Text>().text = "депо";
            GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildName4").GetComponent<Text>().text = "автостанция";
            GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildName5").GetComponent<Text>().text = "стоянка грузовиков";
        }
    }
}
