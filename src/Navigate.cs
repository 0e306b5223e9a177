/*
 * Switches the visible page among three panels, Builds, Improve and Transport. A switch comes
 * either from a horizontal swipe measured between OnMouseDown and OnMouseUpAsButton or from the
 * tab buttons butimpr, butbui and buttrans. Swipes cycle: right from Builds goes to Transport,
 * right from Transport to Improve, right from Improve to Builds, and left goes the other way. Each
 * switch runs the right or left coroutine, which slides both panels by tag and holds the static
 * World.nav as a lock. After starting a slide, the caller refreshes the incoming panel's data and
 * sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class Navigate : MonoBehaviour
{
    /// <summary>
    /// The three panels, plus the tab images ImageI, ImageT and ImageB that the coroutines enable
    /// for the incoming page.
    /// </summary>
    public GameObject Improve,Builds,Transport,ImageI,ImageT,ImageB;
    /// <summary>
    /// Press position (x, y) and release position (x1, y1) in screen pixels.
    /// </summary>
    double x, x1, y, y1;
   
    

    void OnMouseUpAsButton()
    {
        x1 = Input.mousePosition.x;
        y1 = Input.mousePosition.y;
        if (Builds.activeInHierarchy)
        {
            // A swipe counts only if the pointer moved more than 150 pixels sideways and less than
            // 125 vertically: a press at (100, 400) released at (300, 450) is a right swipe, while
            // a release at (300, 600) is ignored.
            if (x1 - x > 150 && System.Math.Abs(y1 - y) < 125) {

                if (World.nav==0)
                {
                    StartCoroutine(right(Builds, Transport));
                    // Calling up() and sec() right after StartCoroutine works because the
                    // coroutine has already activated the target panel before its first yield.
                    Transport.GetComponent<TransportUpdate>().up();
                    Transport.GetComponent<TransportUpdate>().sec();
                }
            }
            else
            {
                if (x - x1 > 150 && System.Math.Abs(y1 - y) < 125 && World.nav == 0)
                {
                    StartCoroutine(left(Builds, Improve));
                    GameObject.Find("Improve").GetComponent<Improve>().updateInfo();
                    GameObject.Find("Improve").GetComponent<ImproveUpdate>().sec();
                }
            }
        }
        else
        {
            if (Improve.activeInHierarchy)
            {
                if (x1 - x > 150 && System.Math.Abs(y1 - y) < 125) {
                    if (World.nav == 0)
                    {
                        StartCoroutine(right(Improve, Builds));
                        GameObject.Find("Builds").GetComponent<Building>().updateInfo();
                        GameObject.Find("Builds").GetComponent<BuildingUpdate>().sec();
                    }
                }

                else
                {
                    if (x - x1 > 150 && System.Math.Abs(y1 - y) < 125 && World.nav == 0)
                    {
                        StartCoroutine(left(Improve, Transport));
                        Transport.GetComponent<TransportUpdate>().up();
                        Transport.GetComponent<TransportUpdate>().sec();
                    }
                }
            }

            else
            {
                if (Transport.activeInHierarchy)
                {
                    if (x1 - x > 150 && System.Math.Abs(y1 - y) < 125)
                    {
                        if (World.nav == 0)
                        {
                            StartCoroutine(right(Transport, Improve));
                            GameObject.Find("Improve").GetComponent<Improve>().updateInfo();
                            GameObject.Find("Improve").GetComponent<ImproveUpdate>().sec();
                        }
                    }

                    else
                    {
                        if (x - x1 > 150 && System.Math.Abs(y1 - y) < 125 && World.nav == 0)
                        {
                            StartCoroutine(left(Transport, Builds));
                            GameObject.Find("Builds").GetComponent<Building>().updateInfo();
                            GameObject.Find("Builds").GetComponent<BuildingUpdate>().sec();
                        }
                    }
                }
            }

        }

        // The button switch runs after the swipe handling. A swipe that started a slide has
        // already set World.nav to 1, because StartCoroutine runs the coroutine up to its first
        // yield at once, so the nav checks below skip the button action in that case.
        switch (gameObject.name)
        {
            case "butimpr":
                if (World.nav == 0)
                {
                    // The tabs pick the slide direction from the current page, matching the swipe
                    // cycle. If the target page is already showing, no slide runs but its data is
                    // still refreshed.
                    if (Transport.activeInHierarchy)
                    {
                        StartCoroutine(left(Transport, Improve));
                    }
                    if (Builds.activeInHierarchy)
                    {
                        StartCoroutine(left(Builds, Improve));
                    }
                    GameObject.Find("Improve").GetComponent<Improve>().updateInfo();
                    GameObject.Find("Improve").GetComponent<ImproveUpdate>().sec();
                }
                break;

            case "butbui":
                if (World.nav == 0)
                {
                    if (Transport.activeInHierarchy)
                    {
                        StartCoroutine(left(Transport, Builds));
                    }
                    if (Improve.activeInHierarchy)
                    { 
                        StartCoroutine(right(Improve, Builds));
                    }
                    GameObject.Find("Builds").GetComponent<Building>().updateInfo();
                    GameObject.Find("Builds").GetComponent<BuildingUpdate>().sec();
                }
                break;

            case "buttrans":
                if (World.nav == 0){
                    if (Builds.activeInHierarchy)
                    {
                        StartCoroutine(right(Builds, Transport));
                    }
                    if (Improve.activeInHierarchy)
                    {
                        StartCoroutine(right(Improve, Transport));
                    }
                    Transport.GetComponent<TransportUpdate>().up();
                    Transport.GetComponent<TransportUpdate>().sec();
                }
                break;
           }

    }

    /// <summary>
    /// Stores the press position that OnMouseUpAsButton compares against.
    /// </summary>
    void OnMouseDown()
    {
        x = Input.mousePosition.x;
        y = Input.mousePosition.y;
    }

    /// <summary>
    /// Hides all three panels at once.
    /// </summary>
    void cl() {
        Improve.SetActive(false);
        Builds.SetActive(false);
        Transport.SetActive(false);
    }

    /// <summary>
    /// Sets the lock, activates b and its tab image and places b's tagged objects at world x = -4.
    /// It then moves both a's and b's tagged objects right by 0.25 sixteen times, 4 units in all,
    /// with a 0.015 s wait per step. b ends at x = 0 and a ends 4 units right of where it started.
    /// </summary>
    System.Collections.IEnumerator right(GameObject a, GameObject b)
    {
        World.nav = 1;
        b.SetActive(true);
        if (b.name == "Improve")
        {
            ImageI.SetActive(true);
        }
        else if (b.name == "Builds")
        {
            ImageB.SetActive(true);
        }
        else if (b.name == "Transport")
        {
            ImageT.SetActive(true);
        }

        // Objects are gathered by tags equal to the panels' names, and FindGameObjectsWithTag
        // finds only active objects, which is why b is activated first.
        GameObject[] ma = GameObject.FindGameObjectsWithTag(a.name);
        GameObject[] mb = GameObject.FindGameObjectsWithTag(b.name);

        foreach (GameObject one in mb)
        {
            // Every tagged object of b gets the same x, keeping its own y and z.
            one.GetComponent<RectTransform>().position = new Vector3(-4, one.GetComponent<RectTransform>().position.y, one.GetComponent<RectTransform>().position.z);
        }
        for (int i = 0; i < 16; i++)
        {
            foreach (GameObject one in ma)
            {
                one.GetComponent<RectTransform>().position = new Vector3(one.GetComponent<RectTransform>().position.x + 0.25f, one.GetComponent<RectTransform>().position.y, one.GetComponent<RectTransform>().position.z);
            }

            foreach (GameObject one in mb)
            {
                one.GetComponent<RectTransform>().position = new Vector3(one.GetComponent<RectTransform>().position.x + 0.25f, one.GetComponent<RectTransform>().position.y, one.GetComponent<RectTransform>().position.z);
            }
            yield return new WaitForSeconds(0.015f);
        }
        // a is hidden only after the slide. Then lang() reapplies the captions when b is Improve
        // or Builds (no call is made for Transport) before the lock is released.
        a.SetActive(false);
        if (b.name == "Improve")
        {
            GameObject.Find("Improve").GetComponent<ImproveUpdate>().lang();
        }
        if (b.name == "Builds")
        {
            GameObject.Find("Builds").GetComponent<BuildingUpdate>().lang();
        }
        // Releasing the lock last means swipes and tab taps during the slide are ignored.
        World.nav = 0;
    }

    /// <summary>
    /// Mirror of right: b starts at x = 4 and both panels move by -0.25 sixteen times, so b ends at
    /// x = 0 and a 4 units to the left.
    /// </summary>
    System.Collections.IEnumerator left(GameObject a, GameObject b)
    {
        World.nav = 1;
        b.SetActive(true);
        if (b.name=="Improve") {
            ImageI.SetActive(true);
        }
        else
        if (b.name == "Builds")
        {
            ImageB.SetActive(true);
        }
        else
        if (b.name == "Transport")
        {
            ImageT.SetActive(true);
        }


        GameObject[] ma = GameObject.FindGameObjectsWithTag(a.name);
        GameObject[] mb = GameObject.FindGameObjectsWithTag(b.name);

        foreach (GameObject one in mb)
        {
             one.GetComponent<RectTransform>().position = new Vector3(4, one.GetComponent<RectTransform>().position.y, one.GetComponent<RectTransform>().position.z);
        }
        for (int i = 0 ; i < 16; i++)
        {
            foreach (GameObject one in ma)
            {
                one.GetComponent<RectTransform>().position = new Vector3(one.GetComponent<RectTransform>().position.x - 0.25f , one.GetComponent<RectTransform>().position.y, one.GetComponent<RectTransform>().position.z);
            }

            foreach (GameObject one in mb)
            {
                one.GetComponent<RectTransform>().position = new Vector3(one.GetComponent<RectTransform>().position.x - 0.25f , one.GetComponent<RectTransform>().position.y , one.GetComponent<RectTransform>().position.z);
            }
            yield return new WaitForSeconds(0.015f);
        }
        a.SetActive(false);
        if (b.name == "Improve")
        {
            GameObject.Find("Improve").GetComponent<ImproveUpdate>().lang();
        }
        if (b.name == "Builds")
        {
            GameObject.Find("Builds").GetComponent<BuildingUpdate>().lang();
        }
        World.nav = 0;
    }
}
