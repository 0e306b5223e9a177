/*
 * Lets map country buttons and several UI buttons share one component, choosing behaviour by the
 * GameObject's name. OnMouseDown records where the ContentNA map sits, and OnMouseUpAsButton
 * counts the release as a tap only if the map moved less than 0.02 on both axes and the home
 * button shows the Home sprite. A tap copies the matching Country from World.all into World.count
 * and calls col, which shows either the purchase window or the transport panel. "Yes" spends
 * World.money and saves the purchase with PlayerPrefs, while "buthome" and Escape step back
 * through the panels to the statistics screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MapAmerica : MonoBehaviour
{
    /// <summary>
    /// Scene objects that the handlers below show and hide; the continent objects are all hidden
    /// together when leaving the map.
    /// </summary>
    public GameObject window, Improve, Transport, Build, MapBottom, FirstBottom, Africa, Fon,NA,SA,Asia,Oceania,Europe;
    /// <summary>
    /// The Yes button shows YesActive or NoActive to signal whether the country is affordable;
    /// "buthome" shows Back while a country panel is open and Home otherwise, and the tap check
    /// reads that sprite.
    /// </summary>
    public Sprite YesActive, NoActive, Back, Home;
    public Text top;
    /// <summary>
    /// Static, so the press position recorded by whichever object received OnMouseDown is the one
    /// compared on release.
    /// </summary>
    static double x,y;
    void Start()
    {
        
    }

   
    void Update()
    {
        
    }
     void OnMouseDown()
    {
        x = GameObject.Find("ContentNA").GetComponent<RectTransform>().position.x;
        y=GameObject.Find("ContentNA").GetComponent<RectTransform>().position.y;
    }
    void OnMouseUpAsButton()
    {
        // Drag filter: pressing at x = 1.00 and releasing at 1.01 is a tap (0.01 < 0.02), while
        // releasing at 1.05 is treated as a drag and selects nothing. The name switch further down
        // runs whether or not this test passes.
        if(Mathf.Abs((float)(GameObject.Find("ContentNA").GetComponent<RectTransform>().position.x-x))<0.02)
        {
            if (Mathf.Abs((float)(GameObject.Find("ContentNA").GetComponent<RectTransform>().position.y-y)) < 0.02)
                {if(GameObject.Find("buthome").GetComponent<Image>().sprite == Home)
            {
	// Linear search by name, where the first match wins. If no Country has this object's name,
	// World.count is left unchanged and col is not called.
	foreach (Country c in World.all)
	{  
		if (c.Name == gameObject.name)
		{
			World.count = c;
                   col();
			break;
		}
	}
            }
                }
        }
        // Country objects match no case here and only use the selection above.
        switch (gameObject.name)
        {
            case "Yes":
                // The Yes button still receives clicks while it shows NoActive, so this check is
                // what actually blocks an unaffordable purchase.
                if (World.money >= World.count.getPrice())
                {
                    World.money -= World.count.getPrice();
                    // World.Number counts bought countries, and its new value is stored as the
                    // country's Open. A nonzero Open marks the country as bought, which col tests,
                    // so with 2 countries open this purchase sets both Number and Open to 3.
                    World.Number = World.Number + 1;
                    World.count.Open = World.Number;
                    World.allopen.Add(World.count);
                    // Persists the key made from the country name plus "Open" and the "Number"
                    // key, then flushes both to storage.
                    PlayerPrefs.SetInt(World.count.Name + "Open", World.Number);
                    PlayerPrefs.SetInt("Number", World.Number);
                    PlayerPrefs.Save();
                    window.SetActive(false);
                    GameObject.Find("MoneyText").GetComponent<Text>().text = World.getMoney(World.money);
                    // Copies the object's SpriteRenderer sprite into its Image so the map shows
                    // the bought look; for USA the same is done for Alaska.
                    GameObject.Find(World.count.Name).GetComponent<Image>().sprite = GameObject.Find(World.count.Name).GetComponent<SpriteRenderer>().sprite;
                    if (World.count.Name == "USA")
                    {
                        GameObject.Find("Alaska").GetComponent<Image>().sprite = GameObject.Find("Alaska").GetComponent<SpriteRenderer>().sprite;
                    }
                    // Tutorial step 1 becomes step 2 after the first purchase, which lets col show
                    // the transport hint the next time a bought country is tapped.
                    if (GameObject.Find("Camera").GetComponent<First>().help == 1)
                    {
                        GameObject.Find("Camera").GetComponent<First>().HelpMap.SetActive(false);
                        GameObject.Find("Camera").GetComponent<First>().help = 2;
                        PlayerPrefs.SetInt("help", GameObject.Find("Camera").GetComponent<First>().help);
                    }
                }
                break;
            case "No":
                window.SetActive(false);
                break;
            // Enters the map on South America. If the first Help hint is showing, it moves the
            // tutorial to step 1 with the HelpMap hint.
            case "Mapbut":
                FirstBottom.SetActive(false);
                Fon.SetActive(false);
                MapBottom.SetActive(true);
                SA.SetActive(true);
                World.mat = "South America";
                top.text = World.mat;
                if (GameObject.Find("Camera").GetComponent<First>().Help.activeInHierarchy)
                {
                    GameObject.Find("Camera").GetComponent<First>().Help.SetActive(false);
                    GameObject.Find("Camera").GetComponent<First>().HelpMap.SetActive(true);
                    GameObject.Find("Camera").GetComponent<First>().help = 1;
                    GameObject.Find("Camera").GetComponent<First>().hcor();
                }
                break;
            case "buthome":
                // Does nothing while the map or transport tutorial hint is visible.
                if (!GameObject.Find("Camera").GetComponent<First>().HelpMap.activeInHierarchy && !GameObject.Find("Camera").GetComponent<First>().HelpTr.activeInHierarchy)
                {
                    // The first press only closes an open sub-panel and restores the Home sprite,
                    // so taps can select countries again; a press when no sub-panel is open leaves
                    // the map for statistics.
                    if (Improve.activeInHierarchy || Build.activeInHierarchy || Transport.activeInHierarchy)
                    {
                        {
                            Improve.SetActive(false);
                            Transport.SetActive(false);
                            Build.SetActive(false);
                            GameObject.Find("buthome").GetComponent<Image>().sprite = Home;
                            top.text = World.mat;
                            World.nav = 0;
                        }
                    }
                    else
                    {
                        {
                            GameObject.Find("but6").GetComponent<BotButton>().windowNeed.SetActive(false);
                            window.SetActive(false);
                            Africa.SetActive(false);
                            Asia.SetActive(false);
                            NA.SetActive(false);
                            SA.SetActive(false);
                            Oceania.SetActive(false);
                            Europe.SetActive(false);
                            MapBottom.SetActive(false);
                            FirstBottom.SetActive(true);
                            Fon.SetActive(true);
                            top.text = "Statistics";
                            GameObject.Find("txt1").GetComponent<Text>().text = World.Taxi().ToString();
                            GameObject.Find("txt2").GetComponent<Text>().text = World.Prokat().ToString();
                            GameObject.Find("txt3").GetComponent<Text>().text = World.Troll().ToString();
                            GameObject.Find("txt4").GetComponent<Text>().text = World.Microbus().ToString();
                            GameObject.Find("txt5").GetComponent<Text>().text = World.Bus().ToString();
                            GameObject.Find("txt6").GetComponent<Text>().text = World.Truck().ToString();
                            GameObject.Find("txt7").GetComponent<Text>().text = "Countries:  "+ World.Number;
                            // Amounts are formatted through pricetxt on whichever country is
                            // currently in World.count.
                            GameObject.Find("txt8").GetComponent<Text>().text = "Revenue/s:  " + World.count.pricetxt(World.Income());
                            GameObject.Find("txt9").GetComponent<Text>().text = "Salary/h:  " + World.count.pricetxt(World.txtSalary());
                            GameObject.Find("txt10").GetComponent<Text>().text = "Employees:  " + World.getEmp() ;
                            // For Russian, Ukrainian or Belarusian system languages, these lines
                            // overwrite the English labels just written.
                            if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Ukrainian || Application.systemLanguage == SystemLanguage.Belarusian)
                            {
                                GameObject.Find("TopText").GetComponent<Text>().text = "статистика";
                                GameObject.Find("txt7").GetComponent<Text>().text = "Страны:  " + World.Number;
                                GameObject.Find("txt8").GetComponent<Text>().text = "Доход/с:  " + World.count.pricetxt(World.Income());
                                GameObject.Find("txt9").GetComponent<Text>().text = "Зарплата/ч:  " + World.count.pricetxt(World.txtSalary());
                                GameObject.Find("txt10").GetComponent<Text>().text = "Сотрудники:  " + World.getEmp();
                            }
                        }
                    }
                }
                break;
        }
    }
    /// <summary>
    /// For an unopened country (Open == 0), fills the purchase window with price and name and picks
    /// the Yes sprite by affordability. For a bought country, opens the Transport panel: it moves
    /// the Transport-tagged object's x to 0 while keeping y and z, refreshes it through up and then
    /// sec, and switches the home button to Back.
    /// </summary>
    void col()
    {
        GameObject.Find("but6").GetComponent<BotButton>().windowNeed.SetActive(false);
        if (World.count.Open == 0)
        {
            window.SetActive(true);
            GameObject.Find("PriceCountry").GetComponent<Text>().text = World.count.pricetxt(World.count.getPrice());
            GameObject.Find("NameCountry").GetComponent<Text>().text = World.count.Name;
            if (World.money >= World.count.getPrice())
            {
                GameObject.Find("Yes").GetComponent<Image>().sprite = YesActive;
            }
            else
            {
                GameObject.Find("Yes").GetComponent<Image>().sprite = NoActive;
            }
        }
        else
        {
            window.SetActive(false);
            Transport.SetActive(true);
                Transport.GetComponent<Navigate>().ImageT.SetActive(true);
                GameObject.FindGameObjectWithTag("Transport").GetComponent<RectTransform>().position = new Vector3(0,GameObject.FindGameObjectWithTag("Transport").GetComponent<RectTransform>().position.y, GameObject.FindGameObjectWithTag("Transport").GetComponent<RectTransform>().position.z);
                GameObject.Find("Transport").GetComponent<TransportUpdate>().up();
                GameObject.Find("Transport").GetComponent<TransportUpdate>().sec();
                GameObject.Find("buthome").GetComponent<Image>().sprite = Back;
                top.text = World.count.Name;
            // At tutorial step 2, shows the transport hint, types its text and locks vertical
            // scrolling.
            if (GameObject.Find("Camera").GetComponent<First>().help == 2)
            {
                GameObject.Find("Camera").GetComponent<First>().HelpTr.SetActive(true);
                StartCoroutine(HTr());
                GameObject.Find("Transport").transform.Find("Scroll View").GetComponent<ScrollRect>().vertical = false;
            }
        }
    }
    /// <summary>
    /// Typewriter effect: every 0.03 s the closing colour tag moves one character further right.
    /// The first i characters are then inside the black tag and the rest follow in the Text's own
    /// colour.
    /// </summary>
    IEnumerator HTr()
    {
        string outp = string.Empty;
        string ht2 = "</color>";
        string sub1 = string.Empty;
        string sub2 = string.Empty;

        string ht = "<color=black>Now it's time to buy your first car.";
        if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Ukrainian || Application.systemLanguage == SystemLanguage.Belarusian)
        {
            ht = "<color=black>Теперь пришло время купить свой первый автомобиль.";
        }
        // Starting just past the opening tag's '>' keeps the tag intact. The loop runs up to i ==
        // ht.Length, where nothing follows the closing tag. On the first step "<color=black>" is
        // 13 characters long, so i = 13 and no message characters are black yet.
        for (int i = ht.IndexOf(">") + 1; i < ht.Length + 1; i++)
        {
            yield return new WaitForSeconds(.03f);
            sub1 = ht.Substring(0, i);
            sub2 = ht.Substring(i);
            outp = sub1 + ht2 + sub2;
            // If the hint is closed mid-animation, the loop keeps running but stops writing text.
            if (GameObject.Find("Camera").GetComponent<First>().HelpTr.activeInHierarchy)
            {
                GameObject.Find("HelptxtTr").GetComponent<Text>().text = outp;
            }
        }
    }
    /// <summary>
    /// Escape only acts while the map bar is visible, World.gui is 0 and no tutorial hint is
    /// showing. World.gui is set to 1 first, so later OnGUI calls, including those from other
    /// instances, skip the work until First's "Gui" coroutine runs.
    /// </summary>
    void OnGUI()
    {
        if (Input.GetKeyUp(KeyCode.Escape) && MapBottom.activeInHierarchy && World.gui == 0 && !GameObject.Find("Camera").GetComponent<First>().HelpMap.activeInHierarchy && !GameObject.Find("Camera").GetComponent<First>().HelpTr.activeInHierarchy)
        {
            World.gui = 1;
            GameObject.Find("buthome").GetComponent<Image>().sprite = Home;
            Improve.SetActive(false);
            Transport.SetActive(false);
            Build.SetActive(false);
            window.SetActive(false);
            Africa.SetActive(false);
            Asia.SetActive(false);
            NA.SetActive(false);
            SA.SetActive(false);
            Oceania.SetActive(false);
            Europe.SetActive(false);
            MapBottom.SetActive(false);
            FirstBottom.SetActive(true);
            Fon.SetActive(true);
            GameObject.Find("Camera").GetComponent<First>().windowNeed.SetActive(false);
            top.text = "Statistics";
            GameObject.Find("txt1").GetComponent<Text>().text = World.Taxi().ToString();
            GameObject.Find("txt2").GetComponent<Text>().text = World.Prokat().ToString();
            GameObject.Find("txt3").GetComponent<Text>().text = World.Troll().ToString();
            GameObject.Find("txt4").GetComponent<Text>().text = World.Microbus().ToString();
            GameObject.Find("txt5").GetComponent<Text>().text = World.Bus().ToString();
            GameObject.Find("txt6").GetComponent<Text>().text = World.Truck().ToString();
            GameObject.Find("txt7").GetComponent<Text>().text = "Countries:  " + World.Number;
            GameObject.Find("txt8").GetComponent<Text>().text = "Revenue/s:  " + World.count.pricetxt(World.Income());
            GameObject.Find("txt9").GetComponent<Text>().text = "Salary/h:  " + World.count.pricetxt(World.txtSalary());
            GameObject.Find("txt10").GetComponent<Text>().text = "Employees:  " + World.getEmp();
            if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Ukrainian || Application.systemLanguage == SystemLanguage.Belarusian)
            {
                GameObject.Find("TopText").GetComponent<Text>().text = "статистика";
                GameObject.Find("txt7").GetComponent<Text>().text = "Страны:  " + World.Number;
                GameObject.Find("txt8").GetComponent<Text>().text = "Доход/с:  " + World.count.pricetxt(World.Income());
                GameObject.Find("txt9").GetComponent<Text>().text = "Зарплата/ч:  " + World.count.pricetxt(World.txtSalary());
                GameObject.Find("txt10").GetComponent<Text>().text = "Сотрудники:  " + World.getEmp();
            }
            GameObject.Find("Camera").GetComponent<First>().StartCoroutine("Gui");
        }
        }
}
