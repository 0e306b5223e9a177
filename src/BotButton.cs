/*
 * Handles clicks on the region buttons of a world map. A region opens only when World.getEmpLong()
 * reaches that button's threshold; otherwise a window states the required count. Each click first
 * checks that neither help overlay on the Camera's First component is active, then branches on the
 * clicked object's name, so one script serves every button. Opening a region runs cl to hide all
 * panels and restore the button sprites, then provbut to mark the reachable buttons, then shows
 * the region and marks its own button as selected. The first opening of each region loads its
 * country sprites once, guarded by a World flag.
 */
using UnityEngine;
using UnityEngine.UI;


public class BotButton : MonoBehaviour
{

    /// <summary>
    /// Sprites ending in 2 are set by provbut on buttons whose threshold is met, and those ending
    /// in 3 mark the button of the region now shown; the Oceania pair is Ocenia2 and Oceania3.
    /// </summary>
    public Sprite NA2;
    public Sprite NA3;
    public Sprite SA2;           
    public Sprite SA3;
    public Sprite Asia2;           
    public Sprite Asia3;
    public Sprite Europe2;           
    public Sprite Europe3;
    public Sprite Ocenia2;           
    public Sprite Oceania3;
    public Sprite Africa2;           
    public Sprite Africa3;
    /// <summary>
    /// Region panels: cl hides all six, and each case reactivates only its own.
    /// </summary>
    public GameObject Africa;
    public GameObject NA;         
    public GameObject SA;
    public GameObject Asia;
    public GameObject Oceania;
    public GameObject Europe;
    /// <summary>
    /// These working panels are hidden both when switching region and when the requirement window
    /// opens.
    /// </summary>
    public GameObject Improve;
    public GameObject Transport;
    public GameObject Window;
    public GameObject Builds;
    /// <summary>
    /// Requirement window, filled through the NeedCount and Needtxt texts and closed by the YesNeed
    /// button or by cl.
    /// </summary>
    public GameObject windowNeed;

    /// <summary>
    /// Shows World.mat, the name of the region last opened; a refused click rewrites it with the
    /// unchanged value.
    /// </summary>
    public Text top;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Unity calls this when the mouse is released over the same collider it was pressed on.
    /// Nothing happens while HelpMap or HelpTr is active in the hierarchy.
    /// </summary>
    void OnMouseUpAsButton(){
        if (!GameObject.Find ("Camera").GetComponent<First> ().HelpMap.activeInHierarchy && !GameObject.Find ("Camera").GetComponent<First> ().HelpTr.activeInHierarchy) {
                // The button's GameObject name selects the branch, and a name that matches no case
                // does nothing.
                switch (gameObject.name) {
                
                case "but1":
                
                    // The thresholds in ascending order are 4000 (but5), 7000 (but6), 17000
                    // (but3), 23000 (but1) and 40000 (but4); provbut relies on this order.
                    if (World.getEmpLong () >= 23000) {
                        gameObject.GetComponent<Animation> ().Play ();
                        // cl must run before the region is activated, because it deactivates every
                        // region panel, this one included.
                        cl ();
                        provbut ();
                        Africa.SetActive (true);
                    
                        // Country sprites are loaded only while the flag is 0; setting it to 1
                        // below skips the load on later clicks.
                        if (World.AfricaOpen == 0) {
                            foreach (Country c in World.Africa) {
                                // The Image gets a copy of the sprite named after the country, and
                                // the SpriteRenderer keeps a copy of the variant with a trailing
                                // 1. Resources.Load returns null for a missing asset and
                                // Instantiate then throws, so both sprites must exist under
                                // Resources.
                                GameObject.Find (c.Name).GetComponent<Image> ().sprite = Instantiate (Resources.Load<Sprite> (c.Name));
                                GameObject.Find (c.Name).GetComponent<SpriteRenderer> ().sprite = Instantiate (Resources.Load<Sprite> (c.Name + "1"));
                                // A country with Open above zero shows its trailing-1 variant.
                                // Assigning the renderer's sprite makes the Image and renderer
                                // share one object, which the USA check in but5 depends on.
                                if (c.Open > 0) {
                                    GameObject.Find (c.Name).GetComponent<Image> ().sprite = GameObject.Find (c.Name).GetComponent<SpriteRenderer> ().sprite;
                                }
                            }
                            World.AfricaOpen = 1;
                        }
                        World.mat = "Africa";
                        top.text = World.mat;
                        // This is set after cl and provbut so that their unlocked sprite does not
                        // overwrite this button's selected one.
                        GameObject.Find ("but1").GetComponent<Image> ().sprite = Africa3;
                    } else {
                    
                        // Below the threshold, the title keeps the region already shown and the
                        // working panels close, so the requirement window stands alone.
                        top.text = World.mat;
                        this.Transport.SetActive (false);
                        Builds.SetActive (false);
                        Improve.SetActive (false);
                        Window.SetActive (false);
                        windowNeed.SetActive (true);
                        // The English text is written first and replaced only for Russian,
                        // Belarusian or Ukrainian system languages.
                        GameObject.Find ("NeedCount").GetComponent<Text> ().text = "23.000  employees";
                    
                        if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian) {
                        
                            GameObject.Find ("Needtxt").GetComponent<Text> ().text = "требуется:"; 
                            GameObject.Find ("NeedCount").GetComponent<Text> ().text = "23.000  сотрудников";
                        }
                    }
                    // This runs in both branches, so the home button shows MapAmerica.Home after
                    // any click on this button.
                    GameObject.Find ("buthome").GetComponent<Image> ().sprite = GameObject.Find ("buthome").GetComponent<MapAmerica> ().Home;
                    break;

                

           
                // South America has no threshold and opens on every click, and its country sprites
                // are not loaded here.
                case "but2":
                    gameObject.GetComponent<Animation>().Play();
                    cl();
                    provbut();
                    SA.SetActive(true);
                    World.mat = "South America";
                    top.text = World.mat;
                    GameObject.Find("but2").GetComponent<Image>().sprite=SA3;
                    GameObject.Find("buthome").GetComponent<Image>().sprite=GameObject.Find("buthome").GetComponent<MapAmerica>().Home;
                    break;



                // Same steps as but1, with a 17000 threshold and the Oceania list and flag.
                case "but3":
                    if(World.getEmpLong()>=17000){
                        gameObject.GetComponent<Animation>().Play();
                        cl();
                        provbut();
                        Oceania.SetActive(true);
                        if(World.OceaniaOpen==0){
                            foreach(Country c in World.Oceania){
                                  GameObject.Find(c.Name).GetComponent<Image>().sprite= Instantiate(Resources.Load<Sprite>(c.Name));
                                  GameObject.Find(c.Name).GetComponent<SpriteRenderer>().sprite= Instantiate(Resources.Load<Sprite>(c.Name+"1")); 
                                  if(c.Open>0){
                                    GameObject.Find(c.Name).GetComponent<Image>().sprite= GameObject.Find(c.Name).GetComponent<SpriteRenderer>().sprite; 
                                  }  
                            }
                         World.OceaniaOpen=1;
                        }
                        World.mat = "Oceania";
                        top.text = World.mat;
                        GameObject.Find("but3").GetComponent<Image>().sprite=Oceania3;
                    }else{
                        top.text = World.mat;
                        this.Transport.SetActive(false);
                        Builds.SetActive(false);
                        Improve.SetActive(false);
                        Window.SetActive(false);
                        windowNeed.SetActive(true);
                        GameObject.Find("NeedCount").GetComponent<Text>().text = "17.000  employees";
                        if(Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian){
                            
                            GameObject.Find("Needtxt").GetComponent<Text>().text="требуется:";
                            GameObject.Find("NeedCount").GetComponent<Text>().text="17.000  сотрудников";
                        }
                    }
                    GameObject.Find("buthome").GetComponent<Image>().sprite=GameObject.Find("buthome").GetComponent<MapAmerica>().Home;
                    break;


                // Same steps as but1, with a 40000 threshold, the highest, so Asia is the last
                // button provbut unlocks.
                case "but4":
                    if(World.getEmpLong()>=40000){
                        gameObject.GetComponent<Animation>().Play();
                        cl();
                        provbut();
                        Asia.SetActive(true);
                        if(World.AsiaOpen==0){
                            foreach(Country c in World.Asia){
                                  GameObject.Find(c.Name).GetComponent<Image>().sprite= Instantiate(Resources.Load<Sprite>(c.Name));
                                  GameObject.Find(c.Name).GetComponent<SpriteRenderer>().sprite= Instantiate(Resources.Load<Sprite>(c.Name+"1")); 
                                  if(c.Open>0){
                                    GameObject.Find(c.Name).GetComponent<Image>().sprite= GameObject.Find(c.Name).GetComponent<SpriteRenderer>().sprite; 
                                  } 
                            }
                         World.AsiaOpen=1;
                        }
                        World.mat = "Asia";
                        top.text = World.mat;
                        GameObject.Find("but4").GetComponent<Image>().sprite=Asia3;
                    }else{
                        top.text = World.mat;
                        this.Transport.SetActive(false);
                        Builds.SetActive(false);
                        Improve.SetActive(false);
                        Window.SetActive(false);
                        windowNeed.SetActive(true);
                        GameObject.Find("NeedCount").GetComponent<Text>().text = "40.000  employees";
                        if(Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian){
                            
                            GameObject.Find("Needtxt").GetComponent<Text>().text="требуется:";
                            GameObject.Find("NeedCount").GetComponent<Text>().text="40.000  сотрудников";
                        }
                    }
                    GameObject.Find("buthome").GetComponent<Image>().sprite=GameObject.Find("buthome").GetComponent<MapAmerica>().Home;
                    break;


                // Same steps as but1, with a 4000 threshold, plus Alaska, which is handled by name
                // and follows USA.
                case "but5":
                    if(World.getEmpLong()>=4000){
                        gameObject.GetComponent<Animation>().Play();
                        cl();
                        provbut();
                        NA.SetActive(true);
                        if(World.NAOpen==0){
                            foreach(Country c in World.NA){
                                  GameObject.Find(c.Name).GetComponent<Image>().sprite= Instantiate(Resources.Load<Sprite>(c.Name)); 
                                  GameObject.Find(c.Name).GetComponent<SpriteRenderer>().sprite= Instantiate(Resources.Load<Sprite>(c.Name+"1"));
                                  // Alaska is reloaded on every iteration and the check below
                                  // reapplies its opened variant. So, provided USA is in World.NA,
                                  // after the loop Alaska shows its trailing-1 sprite exactly when
                                  // USA's Image and renderer hold the same sprite.
                                  GameObject.Find("Alaska").GetComponent<Image>().sprite= Instantiate(Resources.Load<Sprite>("Alaska")); 
                                  GameObject.Find("Alaska").GetComponent<SpriteRenderer>().sprite= Instantiate(Resources.Load<Sprite>("Alaska1"));
                                  if(c.Open>0){
                                    GameObject.Find(c.Name).GetComponent<Image>().sprite= GameObject.Find(c.Name).GetComponent<SpriteRenderer>().sprite; 
                                  }  
                                  // Sprite equality compares object references, so this is true
                                  // only after USA's Image was given its renderer's sprite.
                                  if(GameObject.Find("USA").GetComponent<Image>().sprite == GameObject.Find("USA").GetComponent<SpriteRenderer>().sprite) {
                                      GameObject.Find("Alaska").GetComponent<Image>().sprite = GameObject.Find("Alaska").GetComponent<SpriteRenderer>().sprite; 
                                  }
                            }
                         World.NAOpen=1;
                        }
                        World.mat = "North America";
                        top.text = World.mat;
                        GameObject.Find("but5").GetComponent<Image>().sprite=NA3;
                    }else{
                        top.text = World.mat;
                        this.Transport.SetActive(false);
                        Builds.SetActive(false);
                        Improve.SetActive(false);
                        Window.SetActive(false);
                        windowNeed.SetActive(true);
                        GameObject.Find("NeedCount").GetComponent<Text>().text = "4.000  employees";
                        if(Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian){
                            
                            GameObject.Find("Needtxt").GetComponent<Text>().text="требуется:";
                            GameObject.Find("NeedCount").GetComponent<Text>().text="4.000  сотрудников";
                        }
                    }
                    GameObject.Find("buthome").GetComponent<Image>().sprite=GameObject.Find("buthome").GetComponent<MapAmerica>().Home;
                    break;


                // Same steps as but1, with a 7000 threshold and the Europe list and flag.
                case "but6":
                    if(World.getEmpLong()>=7000){
                    gameObject.GetComponent<Animation>().Play();
                    cl();
                    provbut();
                    Europe.SetActive(true);
                        if(World.EuropeOpen==0){
                            foreach(Country c in World.Europe){
                                  GameObject.Find(c.Name).GetComponent<Image>().sprite= Instantiate(Resources.Load<Sprite>(c.Name));
                                  GameObject.Find(c.Name).GetComponent<SpriteRenderer>().sprite= Instantiate(Resources.Load<Sprite>(c.Name+"1")); 
                                  if(c.Open>0){
                                    GameObject.Find(c.Name).GetComponent<Image>().sprite= GameObject.Find(c.Name).GetComponent<SpriteRenderer>().sprite; 
                                  }   
                            }
                         World.EuropeOpen=1;
                        }
                    World.mat = "Europe";
                    top.text = World.mat;
                    GameObject.Find("but6").GetComponent<Image>().sprite=Europe3;
                    }else{
                        top.text = World.mat;
                        this.Transport.SetActive(false);
                        Builds.SetActive(false);
                        Improve.SetActive(false);
                        Window.SetActive(false);
                        windowNeed.SetActive(true);
                        GameObject.Find("NeedCount").GetComponent<Text>().text = "7.000  employees";
                        if(Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian){
                            
                            GameObject.Find("Needtxt").GetComponent<Text>().text="требуется:";
                            GameObject.Find("NeedCount").GetComponent<Text>().text="7.000  сотрудников";
                        }
                    }
                    GameObject.Find("buthome").GetComponent<Image>().sprite=GameObject.Find("buthome").GetComponent<MapAmerica>().Home;
                    break;

                

                // Closes the requirement window without touching any region or button sprite.
                case "YesNeed":
                    windowNeed.SetActive(false);
                    break;
            }
        }
    }

    /// <summary>
    /// Resets the map before a region is shown. It hides the requirement window, the working panels
    /// and all six regions, restores but2 to SA2 and reapplies provbut so that a button left with
    /// its selected sprite returns to its unlocked one. Example: going from Europe to Asia, cl
    /// turns but6 from Europe3 back to Europe2 before but4 becomes Asia3.
    /// </summary>
    void cl(){
        windowNeed.SetActive(false);
        Transport.SetActive(false);
        Builds.SetActive(false);
        Improve.SetActive(false);
        Window.SetActive(false);
        Africa.SetActive(false);
        Asia.SetActive(false);
        NA.SetActive(false);
        SA.SetActive(false);
        Oceania.SetActive(false);
        Europe.SetActive(false);
        // but2 has no threshold, so provbut never resets it and it is restored here instead.
        GameObject.Find("but2").GetComponent<Image>().sprite=SA2;
        provbut();
        GameObject.Find("buthome").GetComponent<Image>().sprite=GameObject.Find("buthome").GetComponent<MapAmerica>().Home;

    }
    /// <summary>
    /// The nested checks work because each threshold is higher than the one before, and a failed
    /// check skips all deeper ones. Example: a value of 20000 sets but5, but6 and but3 to their
    /// unlocked sprites and leaves but1 and but4 unchanged. Buttons below their threshold are not
    /// changed here.
    /// </summary>
    public void provbut(){
        if(World.getEmpLong()>=4000){     
            GameObject.Find("but5").GetComponent<Image>().sprite=NA2;
            if(World.getEmpLong()>=7000){     
                GameObject.Find("but6").GetComponent<Image>().sprite=Europe2;
                if(World.getEmpLong()>=17000){     
                    GameObject.Find("but3").GetComponent<Image>().sprite=Ocenia2;
                    if(World.getEmpLong()>=23000){     
                        GameObject.Find("but1").GetComponent<Image>().sprite=Africa2;
                        if(World.getEmpLong()>=40000){     
                            GameObject.Find("but4").GetComponent<Image>().sprite=Asia2;
                        }
                    }
                }
            }
        }
    }


}
