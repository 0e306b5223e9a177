/*
 * Runs the employee upgrade screen for skill slots 2, 3, 4 and 6, each of which can be bought with
 * in-game money or through a rewarded video. A direct purchase takes the price from
 * World.getEmpPriceN. The video path charges that price times World.k, but only after the ad
 * finishes. Every purchase raises World.skillN by one, saves it to PlayerPrefs and redraws the
 * labels. It then asks the EmployeesUpdate on "ScrollEmp" to refresh through sec. Skills 2 and 4
 * stop at 20, where their labels show "MAX" and their buttons become transparent.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
public class Employees : MonoBehaviour
{
    /// <summary>
    /// Level, price and ad-price labels for slots 1–6, assigned in the Inspector.
    /// </summary>
    public Text t1, t2, t3, t4,  t5, t6;
    public Text price1, price2, price3, price4, price5, price6;
    public Text ad1, ad2, ad3, ad4,  ad5, ad6;

    // Use this for initialization
    void Start()
    {
        updateInfo();
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Redraws every label from World at startup. Call it again whenever World's skills or prices
    /// change from outside this screen.
    /// </summary>
    public void updateInfo()
    {
        
        t2.text = Convert.ToString(World.skill2);
        t3.text = Convert.ToString(World.skill3);
        t4.text = Convert.ToString(World.skill4);
        t6.text = Convert.ToString(World.skill6);
        price2.text = World.count.pricetxt(World.getEmpPrice2());
        price3.text = World.count.pricetxt(World.getEmpPrice3());
        price4.text = World.count.pricetxt(World.getEmpPrice4());
        price6.text = World.count.pricetxt(World.getEmpPrice6());
        // The ad price is the normal price times World.k. For example, a price of 1000 with k =
        // 0.5 shows 500.
        ad2.text = World.count.pricetxt(World.getEmpPrice2() * World.k);
        ad3.text = World.count.pricetxt(World.getEmpPrice3() * World.k);
        ad4.text = World.count.pricetxt(World.getEmpPrice4() * World.k);
        ad6.text = World.count.pricetxt(World.getEmpPrice6() * World.k);
        // At the cap of 20, the max state is applied here as well, so a loaded save that is
        // already at 20 shows "MAX" on entry.
        if (World.skill2 >= 20)
        {

            t2.text = "MAX";
            price2.text = string.Empty;
            ad2.text = string.Empty;
            // Color.clear hides the button only visually. The click still reaches
            // OnMouseUpAsButton, where the skill2 < 20 check refuses it.
            GameObject.Find("EmpBuy2").GetComponent<Image>().color = Color.clear;
            GameObject.Find("EmpAd2").GetComponent<Image>().color = Color.clear;
        }

        if (World.skill4 >= 20)
        {

            t4.text = "MAX";
            price4.text = string.Empty;
            ad4.text = string.Empty;
            GameObject.Find("EmpBuy4").GetComponent<Image>().color = Color.clear;
            GameObject.Find("EmpAd4").GetComponent<Image>().color = Color.clear;
        }
    }

    /// <summary>
    /// One script on each button, dispatched by the GameObject name. Buy buttons charge right away;
    /// ad buttons charge only after a finished rewarded video.
    /// </summary>
    void OnMouseUpAsButton()
    {
        switch (this.gameObject.name)
        {
            case "EmpBuy2":
                // Both money and the 20-level cap are checked before anything changes, so a failed
                // check leaves the state, sound and animation untouched.
                if (World.money >= World.getEmpPrice2()&&World.skill2<20)
                {
                    // Plays the click sound only when the World.sound setting is 1.
                    if (World.sound == 1)
                        GameObject.Find("TopText").GetComponent<AudioSource>().Play();
                    this.gameObject.GetComponent<Animation>().Play();
                    // Money is deducted at the current level's price before skill2 goes up, so the
                    // charge matches the price that was displayed.
                    World.money -= World.getEmpPrice2();
                    World.skill2 += 1;
                    PlayerPrefs.SetInt("skill2", World.skill2);
                    // Saved at once, so the level survives a crash or a forced quit.
                    PlayerPrefs.Save();
                    t2.text = Convert.ToString(World.skill2);
                    // Recomputed after the increment, so the label shows getEmpPrice2 for the new
                    // level.
                    price2.text = World.count.pricetxt(World.getEmpPrice2());
                    ad2.text = World.count.pricetxt(Convert.ToInt64(World.getEmpPrice2() * World.k));
                    // Lets the scroll view's EmployeesUpdate redraw whatever depends on the new
                    // skill level.
                    GameObject.Find("ScrollEmp").GetComponent<EmployeesUpdate>().sec();
                    // Checked again after the increment, so the purchase that reaches 20 switches
                    // the UI to "MAX" immediately.
                    if (World.skill2 >= 20)
                    {

                        t2.text = "MAX";
                        price2.text = string.Empty;
                        ad2.text = string.Empty;
                        GameObject.Find("EmpBuy2").GetComponent<Image>().color = Color.clear;
                        GameObject.Find("EmpAd2").GetComponent<Image>().color = Color.clear;
                    }
                }
                break;
            case "EmpAd2":
                // Compares money with the discounted price as a double; no money is taken at this
                // point.
                if (World.money >= World.getEmpPrice2() * World.k&&World.skill2<20)
                {
                    this.gameObject.GetComponent<Animation>().Play();
                    // If no rewarded video is ready, only the animation plays and nothing is
                    // bought.
                    if (Advertisement.IsReady("rewardedVideo"))
                    {
                        Advertisement.Show("rewardedVideo", new ShowOptions
                        {
                            resultCallback = result =>
                            {
                                // The reward runs only for ShowResult.Finished, so a skipped or
                                // failed ad leaves money and skill unchanged.
                                if (result == ShowResult.Finished)
                                {
                                    // Convert.ToInt64 rounds the double to the nearest whole
                                    // number, with halves going to the even value. For example,
                                    // 1001 × 0.5 = 500.5 becomes 500.
                                    World.money -= Convert.ToInt64(World.getEmpPrice2() * World.k);
                                    World.skill2 += 1;
                                    PlayerPrefs.SetInt("skill2", World.skill2);
                                    PlayerPrefs.Save();
                                    t2.text = Convert.ToString(World.skill2);
                                    price2.text = World.count.pricetxt(World.getEmpPrice2());
                                    ad2.text = World.count.pricetxt(Convert.ToInt64(World.getEmpPrice2() * World.k));
                                    GameObject.Find("ScrollEmp").GetComponent<EmployeesUpdate>().sec();
                                    if (World.skill2 >= 20)
                                    {

                                        t2.text = "MAX";
                                        price2.text = string.Empty;
                                        ad2.text = string.Empty;
                                        GameObject.Find("EmpBuy2").GetComponent<Image>().color = Color.clear;
                                        GameObject.Find("EmpAd2").GetComponent<Image>().color = Color.clear;
                                    }
                                }
                            }
                        });
                    }
                }
                break;
            // Unlike slots 2 and 4, slot 3 has no level cap, so only money limits it.
            case "EmpBuy3":
                if (World.money >= World.getEmpPrice3())
                {
                    if (World.sound == 1)
                        GameObject.Find("TopText").GetComponent<AudioSource>().Play();
                    this.gameObject.GetComponent<Animation>().Play();
                    World.money -= World.getEmpPrice3();
                    World.skill3 += 1;
                    PlayerPrefs.SetInt("skill3", World.skill3);
                    PlayerPrefs.Save();
                    t3.text = Convert.ToString(World.skill3);
                    price3.text = World.count.pricetxt(World.getEmpPrice3());
                    ad3.text = World.count.pricetxt(Convert.ToInt64(World.getEmpPrice3() * World.k));
                    GameObject.Find("ScrollEmp").GetComponent<EmployeesUpdate>().sec();
                }
                break;
            // Same ad flow as EmpAd2 without the cap check or the max-state handling.
            case "EmpAd3":
                if (World.money >= World.getEmpPrice3() * World.k)
                {
                    this.gameObject.GetComponent<Animation>().Play();
                    if (Advertisement.IsReady("rewardedVideo"))
                    {
                        Advertisement.Show("rewardedVideo", new ShowOptions
                        {
                            resultCallback = result =>
                            {
                                if (result == ShowResult.Finished)
                                {
                                    World.money -= Convert.ToInt64(World.getEmpPrice3() * World.k);
                                    World.skill3 += 1;
                                    PlayerPrefs.SetInt("skill3", World.skill3);
                                    PlayerPrefs.Save();
                                    t3.text = Convert.ToString(World.skill3);
                                    price3.text = World.count.pricetxt(World.getEmpPrice3());
                                    ad3.text = World.count.pricetxt(Convert.ToInt64(World.getEmpPrice3() * World.k));
                                    GameObject.Find("ScrollEmp").GetComponent<EmployeesUpdate>().sec();
                                }
                            }
                        });
                    }
                }
                break;
            // Mirrors EmpBuy2 for skill4, including the 20-level cap and the "MAX" state.
            case "EmpBuy4":
                if (World.money >= World.getEmpPrice4()&&World.skill4<20)
                {
                    if (World.sound == 1)
                        GameObject.Find("TopText").GetComponent<AudioSource>().Play();
                    this.gameObject.GetComponent<Animation>().Play();
                    World.money -= World.getEmpPrice4();
                    World.skill4 += 1;
                    PlayerPrefs.SetInt("skill4", World.skill4);
                    PlayerPrefs.Save();
                    t4.text = Convert.ToString(World.skill4);
                    price4.text = World.count.pricetxt(World.getEmpPrice4());
                    ad4.text = World.count.pricetxt(Convert.ToInt64(World.getEmpPrice4() * World.k));
                    GameObject.Find("ScrollEmp").GetComponent<EmployeesUpdate>().sec();
                    if (World.skill4 >= 20)
                    {

                        t4.text = "MAX";
                        price4.text = string.Empty;
                        ad4.text = string.Empty;
                        GameObject.Find("EmpBuy4").GetComponent<Image>().color = Color.clear;
                        GameObject.Find("EmpAd4").GetComponent<Image>().color = Color.clear;
                    }
                }
                break;
            // Mirrors EmpAd2 for skill4; the cap is checked before the ad and applied again after
            // the reward.
            case "EmpAd4":
                if (World.money >= World.getEmpPrice4() * World.k&&World .skill4<20)
                {
                    this.gameObject.GetComponent<Animation>().Play();
                    if (Advertisement.IsReady("rewardedVideo"))
                    {
                        Advertisement.Show("rewardedVideo", new ShowOptions
                        {
                            resultCallback = result =>
                            {
                                if (result == ShowResult.Finished)
                                {
                                    World.money -= Convert.ToInt64(World.getEmpPrice4() * World.k);
                                    World.skill4 += 1;
                                    PlayerPrefs.SetInt("skill4", World.skill4);
                                    PlayerPrefs.Save();
                                    t4.text = Convert.ToString(World.skill4);
                                    price4.text = World.count.pricetxt(World.getEmpPrice4());
                                    ad4.text = World.count.pricetxt(Convert.ToInt64(World.getEmpPrice4() * World.k));
                                    GameObject.Find("ScrollEmp").GetComponent<EmployeesUpdate>().sec();
                                    if (World.skill4 >= 20)
                                    {

                                        t4.text = "MAX";
                                        price4.text = string.Empty;
                                        ad4.text = string.Empty;
                                        GameObject.Find("EmpBuy4").GetComponent<Image>().color = Color.clear;
                                        GameObject.Find("EmpAd4").GetComponent<Image>().color = Color.clear;
                                    }
                                }
                            }
                        });
                    }
                }
                break;
            // Like EmpBuy3, slot 6 has no level cap, and only the price check guards it.
            case "EmpBuy6":
                if (World.money >= World.getEmpPrice6())
                {
                    if (World.sound == 1)
                        GameObject.Find("TopText").GetComponent<AudioSource>().Play();
                    this.gameObject.GetComponent<Animation>().Play();
                    World.money -= World.getEmpPrice6();
                    World.skill6 += 1;
                    PlayerPrefs.SetInt("skill6", World.skill6);
                    PlayerPrefs.Save();
                    t6.text = Convert.ToString(World.skill6);
                    price6.text = World.count.pricetxt(World.getEmpPrice6());
                    ad6.text = World.count.pricetxt(Convert.ToInt64(World.getEmpPrice6() * World.k));
                    GameObject.Find("ScrollEmp").GetComponent<EmployeesUpdate>().sec();
                }
                break;
            // Same finished-ad-only reward as the other ad buttons, charging getEmpPrice6 times
            // World.k rounded to a long.
            case "EmpAd6":
                if (World.money >= World.getEmpPrice6() * World.k)
                {
                    this.gameObject.GetComponent<Animation>().Play();
                    if (Advertisement.IsReady("rewardedVideo"))
                    {
                        Advertisement.Show("rewardedVideo", new ShowOptions
                        {
                            resultCallback = result =>
                            {
                                if (result == ShowResult.Finished)
                                {
                                    World.money -= Convert.ToInt64(World.getEmpPrice6() * World.k);
                                    World.skill6 += 1;
                                    PlayerPrefs.SetInt("skill6", World.skill6);
                                    PlayerPrefs.Save();
                                    t6.text = Convert.ToString(World.skill6);
                                    price6.text = World.count.pricetxt(World.getEmpPrice6());
                                    ad6.text = World.count.pricetxt(Convert.ToInt64(World.getEmpPrice6() * World.k));
                                    GameObject.Find("ScrollEmp").GetComponent<EmployeesUpdate>().sec();
                                }
                            }
                        });
                    }
                }
                break;
        }
    }




}
