/*
 * Handles taps on six transport purchase buttons, telling them apart by the tapped object's name.
 * A purchase needs World.money to cover the price and, for all but the first, a building counter
 * in World.count above zero. It then plays the click sound if World.sound is 1, plays the button
 * animation, deducts the price, raises the vehicle counter, saves and refreshes the Transport
 * panel through TransportUpdate. A taxi bought while the tutorial step First.help is 2 also
 * advances that step and starts HTrAfter, which types out a message and then closes the help
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Transport : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {


    }

    void OnMouseUpAsButton()
    {

        switch (gameObject.name)
        {
            case "transbuy1":
                if (World.money >= World.count.getTaxiPrice())
                {
                    if (World.sound == 1)
                        GameObject.Find("TopText").GetComponent<AudioSource>().Play();
                    gameObject.GetComponent<Animation>().Play();
                    // The price is read again before the counter is raised, so the amount deducted
                    // is the same pre-purchase price that passed the check.
                    World.money -= World.count.getTaxiPrice();
                    World.count.Taxi++;
                    World.count.SaveAuto();
                    GameObject.Find("Transport").GetComponent<TransportUpdate>().sec();
                    GameObject.Find("Transport").GetComponent<TransportUpdate>().up();
                    // Step 2 moves to 3 and is written to PlayerPrefs under "help" at once, so
                    // later taxi purchases do not restart the message.
                    if (GameObject.Find("Camera").GetComponent<First>().help == 2)
                    {
                        StartCoroutine(HTrAfter());
                        GameObject.Find("Camera").GetComponent<First>().help = 3;
                        PlayerPrefs.SetInt("help", GameObject.Find("Camera").GetComponent<First>().help);
                    }
                }
                break;
            case "transbuy2":
                // Gated on Build2 > 0 besides the price; the gates for buttons 3 to 6 use Build3,
                // Build4, Build4 and Build5 in turn.
                if (World.money >= World.count.getProkatPrice() && World.count.Build2 > 0)
                {
                    if (World.sound == 1)
                        GameObject.Find("TopText").GetComponent<AudioSource>().Play();
                    gameObject.GetComponent<Animation>().Play();
                    World.money -= World.count.getProkatPrice();
                    World.count.Prokat++;
                    World.count.SaveAuto();
                    GameObject.Find("Transport").GetComponent<TransportUpdate>().sec();
                    GameObject.Find("Transport").GetComponent<TransportUpdate>().up();
                }
                break;
            case "transbuy3":
                if (World.money >= World.count.getTrollPrice() && World.count.Build3 > 0)
                {
                    if (World.sound == 1)
                        GameObject.Find("TopText").GetComponent<AudioSource>().Play();
                    gameObject.GetComponent<Animation>().Play();
                    World.money -= World.count.getTrollPrice();
                    World.count.Troll++;
                    World.count.SaveAuto();
                    GameObject.Find("Transport").GetComponent<TransportUpdate>().sec();
                    GameObject.Find("Transport").GetComponent<TransportUpdate>().up();
                }
                break;
            case "transbuy4":
                if (World.money >= World.count.getMicrobusPrice() && World.count.Build4 > 0)
                {
                    if (World.sound == 1)
                        GameObject.Find("TopText").GetComponent<AudioSource>().Play();
                    gameObject.GetComponent<Animation>().Play();
                    World.money -= World.count.getMicrobusPrice();
                    World.count.Microbus++;
                    World.count.SaveAuto();
                    GameObject.Find("Transport").GetComponent<TransportUpdate>().sec();
                    GameObject.Find("Transport").GetComponent<TransportUpdate>().up();
                }
                break;
            case "transbuy5":
                if (World.money >= World.count.getBusPrice() && World.count.Build4 > 0)
                {
                    if (World.sound == 1)
                        GameObject.Find("TopText").GetComponent<AudioSource>().Play();
                    gameObject.GetComponent<Animation>().Play();
                    World.money -= World.count.getBusPrice();
                    World.count.Bus++;
                    World.count.SaveAuto();
                    GameObject.Find("Transport").GetComponent<TransportUpdate>().sec();
                    GameObject.Find("Transport").GetComponent<TransportUpdate>().up();
                }
                break;
            case "transbuy6":
                if (World.money >= World.count.getTruckPrice() && World.count.Build5 > 0)
                {
                    if (World.sound == 1)
                        GameObject.Find("TopText").GetComponent<AudioSource>().Play();
                    gameObject.GetComponent<Animation>().Play();
                    World.money -= World.count.getTruckPrice();
                    World.count.Truck++;
                    World.count.SaveAuto();
                    GameObject.Find("Transport").GetComponent<TransportUpdate>().sec();
                    GameObject.Find("Transport").GetComponent<TransportUpdate>().up();
                }
                break;

        }

    }


    /// <summary>
    /// Typewriter effect for the tutorial text. Every 0.03 s it inserts the closing tag after one
    /// more character, so the part before it renders black and the rest lies outside the color tag
    /// in the Text component's own color.
    /// </summary>
    System.Collections.IEnumerator HTrAfter()
    {
        string outp = string.Empty;
        string ht2 = "</color>";
        string sub1 = string.Empty;
        string sub2 = string.Empty;
        GameObject.Find("HelptxtTr").GetComponent<Text>().text = " ";
        string ht = "<color=black>Good. In the next tabs, you can improve the buildings and train the staff. \nGood luck...";
        if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian)
        {
            ht = "<color=black>Отлично. Еще в соседних вкладках ты можешь улучшать здания и обучать персонал. \nУдачи...";
        }
        // i starts just past the first '>', after the opening tag. For the English text IndexOf
        // returns 12, so i = 13 gives "<color=black></color>Good..." with nothing black and i = 14
        // blackens "G". The last pass, i = ht.Length, puts the closing tag at the end, and
        // Substring(ht.Length) is an empty string.
        for (int i = ht.IndexOf(">") + 1; i < ht.Length + 1; i++)
        {
            yield return new WaitForSeconds(0.03f);
            sub1 = ht.Substring(0, i);
            sub2 = ht.Substring(i);
            outp = sub1 + ht2 + sub2;
            // The text is written only while HelpTr is active, but the loop keeps running with the
            // same timing if it is hidden.
            if (GameObject.Find("Camera").GetComponent<First>().HelpTr.activeInHierarchy)
            {
                GameObject.Find("HelptxtTr").GetComponent<Text>().text = outp;
            }

        }
        // Three seconds after the full text, the help panel is hidden and vertical scrolling of
        // the Transport list is turned back on.
        yield return new WaitForSeconds(3f);
        GameObject.Find("Camera").GetComponent<First>().HelpTr.SetActive(false);
        GameObject.Find("Transport").transform.Find("Scroll View").GetComponent<ScrollRect>().vertical = true;

    }


}
