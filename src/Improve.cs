/*
 * Shows five upgrade levels with their buy prices and ad prices, and applies a purchase when an
 * upgrade button is clicked. The levels, price formulas, money, sound flag and multiplier all live
 * in the shared World and World.count state. Every script instance reads and writes that shared
 * state. updateInfo redraws every label from it, and the click handler changes it. Upgrades 3, 4
 * and 5 stop at level 20: the labels then read "MAX", the price labels are blank and both buttons
 * are made transparent. Each purchase saves the levels and then notifies the ImproveUpdate
 * component on the "Improve" object.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// One component serves both the panel and each button object; the click handler picks its branch
/// from the object's name, so a button's instance needs its own number's Text fields assigned.
/// </summary>
public class Improve : MonoBehaviour
{
	/// <summary>
	/// Level labels for upgrades 1 to 5, filled from World.count.Up1 to Up5.
	/// </summary>
	public Text t1;
	public Text t2;
	public Text t3;
	public Text t4;
	public Text t5;

	/// <summary>
	/// Buy-price labels, showing the price of the next level of each upgrade.
	/// </summary>
	public Text price1;
	public Text price2;
	public Text price3;
	public Text price4;
	public Text price5;

	/// <summary>
	/// Ad-path price labels, showing each buy price multiplied by World.k.
	/// </summary>
	public Text ad1;
	public Text ad2;
	public Text ad3;
	public Text ad4;
	public Text ad5;

	void Start ()
	{
		// Fills every label once from the saved levels when the object starts, before any click
		// can happen.
		updateInfo();
	}
	
	/// <summary>
	/// Nothing runs per frame; the labels change only through updateInfo and the click handler.
	/// </summary>
	void Update ()
	{

	}

	/// <summary>
	/// Rebuilds every label and the visibility of the capped buttons from World.count, so it can be
	/// called again at any time to resync the panel. Because it uses GameObject.Find("Improve"), it
	/// needs that object to be active in the scene.
	/// </summary>
	public void updateInfo()
	{
		t1.text = Convert.ToString(World.count.Up1);
		t2.text = Convert.ToString(World.count.Up2);
		t3.text = Convert.ToString(World.count.Up3);
		t4.text = Convert.ToString(World.count.Up4);
		t5.text = Convert.ToString(World.count.Up5);

		// pricetxt turns the numeric price into display text; the price functions take no argument
		// and read the current level themselves.
		price1.text = World.count.pricetxt(World.count.getImprovePrice1());
		price2.text = World.count.pricetxt(World.count.getImprovePrice2());
		price3.text = World.count.pricetxt(World.count.getImprovePrice3());
		price4.text = World.count.pricetxt(World.count.getImprovePrice4());
		price5.text = World.count.pricetxt(World.count.getImprovePrice5());
		
		// The ad price is the same buy price scaled by World.k, so the two labels always change
		// together.
		ad1.text = World.count.pricetxt(World.count.getImprovePrice1() * World.k);
		ad2.text = World.count.pricetxt(World.count.getImprovePrice2() * World.k);
		ad3.text = World.count.pricetxt(World.count.getImprovePrice3() * World.k);
		ad4.text = World.count.pricetxt(World.count.getImprovePrice4() * World.k);
		ad5.text = World.count.pricetxt(World.count.getImprovePrice5() * World.k);

		// Levels 3 to 5 are first written as numbers above and then overwritten here once they
		// reach 20. For example, Up3 = 19 shows "19" with white buttons, while Up3 = 20 shows
		// "MAX", blank prices and clear buttons.
		if (World.count.Up3 >= 20)
		{
			t3.text = "MAX";
			price3.text = string.Empty;
			ad3.text = string.Empty;
			// The button images are reached by name through Improve/Scroll
			// View/Viewport/ContentNA/Build3, so renaming any object on that path breaks this
			// lookup.
			GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA")
				.transform.Find("Build3").transform.Find("BuildBuy3").GetComponent<Image>().color = Color.clear;
			GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA")
				.transform.Find("Build3").transform.Find("BuildAd3").GetComponent<Image>().color = Color.clear;
		}
		else
		{
			// Opacity is set back to white whenever the level is below 20, so the button look
			// always follows the current level rather than an earlier clear.
			GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA")
				.transform.Find("Build3").transform.Find("BuildBuy3").GetComponent<Image>().color = Color.white;
			GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA")
				.transform.Find("Build3").transform.Find("BuildAd3").GetComponent<Image>().color = Color.white;
		}

		if (World.count.Up4 >= 20)
		{
			t4.text = "MAX";
			price4.text = string.Empty;
			ad4.text = string.Empty;
			GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA")
				.transform.Find("Build4").transform.Find("BuildBuy4").GetComponent<Image>().color = Color.clear;
			GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA")
				.transform.Find("Build4").transform.Find("BuildAd4").GetComponent<Image>().color = Color.clear;
		}
		else
		{
			GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA")
				.transform.Find("Build4").transform.Find("BuildBuy4").GetComponent<Image>().color = Color.white;
			GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA")
				.transform.Find("Build4").transform.Find("BuildAd4").GetComponent<Image>().color = Color.white;
		}

		if (World.count.Up5 >= 20)
		{
			t5.text = "MAX";
			price5.text = string.Empty;
			ad5.text = string.Empty;
			GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA")
				.transform.Find("Build5").transform.Find("BuildBuy5").GetComponent<Image>().color = Color.clear;
			GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA")
				.transform.Find("Build5").transform.Find("BuildAd5").GetComponent<Image>().color = Color.clear;
		}
		else
		{
			GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA")
				.transform.Find("Build5").transform.Find("BuildBuy5").GetComponent<Image>().color = Color.white;
			GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA")
				.transform.Find("Build5").transform.Find("BuildAd5").GetComponent<Image>().color = Color.white;
		}
	}

	/// <summary>
	/// Unity calls this when a mouse press is released over the same object's collider; the
	/// object's name decides which of the ten buttons was pressed.
	/// </summary>
	private void OnMouseUpAsButton()
	{
		// A name that matches no case does nothing.
		switch (this.gameObject.name)
		{
			case "BuildBuy1":
				// The buy path charges the price for the current level before the increment. For
				// example, at Up1 = 4 it charges getImprovePrice1() for level 4, then raises Up1
				// to 5.
				if (World.money >= World.count.getImprovePrice1())
				{
					if (World.sound == 1)
					{
						// The click sound plays only when World.sound is 1 and comes from the
						// AudioSource on the "TopText" object; the ad path plays no sound.
						GameObject.Find("TopText").GetComponent<AudioSource>().Play();	
					}
					
					gameObject.GetComponent<Animation>().Play();
					World.money -= World.count.getImprovePrice1();
                    World.count.Up1++;
                    // SaveUp is called after the increment so that it sees the new level.
                    World.count.SaveUp();

                    // The price functions now read the raised level, so both price labels show the
                    // cost of the next purchase.
                    t1.text = Convert.ToString(World.count.Up1);
					price1.text = World.count.pricetxt(World.count.getImprovePrice1());
					ad1.text = World.count.pricetxt(World.count.getImprovePrice1() * World.k);
					
					// The same notification follows every successful purchase on both the buy and
					// the ad paths.
					GameObject.Find("Improve").GetComponent<ImproveUpdate>().sec();
				}

				break;
			case "BuildAd1":
				// The ad path requires enough money for price × World.k, checked at the moment of
				// the click.
				if (World.money >= (World.count.getImprovePrice1() * World.k))
				{
					// The press animation plays even when no ad is ready, in which case nothing
					// else changes.
					gameObject.GetComponent<Animation>().Play();

					if (Advertisement.IsReady("rewardedVideo"))
					{
						Advertisement.Show("rewardedVideo", new ShowOptions
						{
							resultCallback = result =>
							{
								// Only a finished video applies the upgrade; a skipped or failed
								// result leaves money and level untouched.
								if (result == ShowResult.Finished)
								{
									// The cost is recomputed inside the callback from the level at
									// that time and converted to a 64-bit integer before it is
									// subtracted from the money.
									World.money -= Convert.ToInt64(World.count.getImprovePrice1() * World.k);
                                    World.count.Up1++;
                                    World.count.SaveUp();

                                    t1.text = Convert.ToString(World.count.Up1);
									price1.text = World.count.pricetxt(World.count.getImprovePrice1());
									ad1.text = World.count.pricetxt(World.count.getImprovePrice1() * World.k);
									
									GameObject.Find("Improve").GetComponent<ImproveUpdate>().sec();
								}
							}
						});
					}
				}
				
				break;
			
			case "BuildBuy2":
				if (World.money >= World.count.getImprovePrice2())
				{
					if (World.sound == 1)
					{
						GameObject.Find("TopText").GetComponent<AudioSource>().Play();	
					}
					
					gameObject.GetComponent<Animation>().Play();
					World.money -= World.count.getImprovePrice2();
                    World.count.Up2++;
                    World.count.SaveUp();

                    t2.text = Convert.ToString(World.count.Up2);
					price2.text = World.count.pricetxt(World.count.getImprovePrice2());
					ad2.text = World.count.pricetxt(World.count.getImprovePrice2() * World.k);
					
					GameObject.Find("Improve").GetComponent<ImproveUpdate>().sec();
				}

				break;
			
			case "BuildAd2":
				if (World.money >= (World.count.getImprovePrice2() * World.k))
				{
					gameObject.GetComponent<Animation>().Play();

					if (Advertisement.IsReady("rewardedVideo"))
					{
						Advertisement.Show("rewardedVideo", new ShowOptions
						{
							resultCallback = result =>
							{
								if (result == ShowResult.Finished)
								{
									World.money -= Convert.ToInt64(World.count.getImprovePrice2() * World.k);
                                    World.count.Up2++;
                                    World.count.SaveUp();

                                    t2.text = Convert.ToString(World.count.Up2);
									price2.text = World.count.pricetxt(World.count.getImprovePrice2());
									ad2.text = World.count.pricetxt(World.count.getImprovePrice2() * World.k);
									
									GameObject.Find("Improve").GetComponent<ImproveUpdate>().sec();
								}
							}
						});
					}
				}
				
				break;
			
			case "BuildBuy3":
				// Upgrades 3 to 5 also require a level below 20, so a capped upgrade cannot be
				// bought even when there is enough money.
				if (World.money >= World.count.getImprovePrice3() && World.count.Up3 < 20)
				{
					if (World.sound == 1)
					{
						GameObject.Find("TopText").GetComponent<AudioSource>().Play();	
					}
					
					gameObject.GetComponent<Animation>().Play();
					World.money -= World.count.getImprovePrice3();
                    World.count.Up3++;
                    World.count.SaveUp();

                    t3.text = Convert.ToString(World.count.Up3);
					price3.text = World.count.pricetxt(World.count.getImprovePrice3());
					ad3.text = World.count.pricetxt(World.count.getImprovePrice3() * World.k);
					
					GameObject.Find("Improve").GetComponent<ImproveUpdate>().sec();

					// Reaching 20 replaces the level and both prices with "MAX" and blanks; updateInfo
					// makes the buttons transparent.
					if (World.count.Up3 >= 20)
					{
						t3.text = "MAX";
						price3.text = string.Empty;
						ad3.text = string.Empty;
						// For upgrade 3 the buttons are cleared by redrawing the whole panel,
						// while upgrades 4 and 5 clear their own two images directly below.
						updateInfo();
					}
				}

				break;
			
			case "BuildAd3":
				// Same cap as the buy path: the upgrade is refused once Up3 has reached 20.
				if (World.money >= (World.count.getImprovePrice3() * World.k) && World.count.Up3 < 20)
				{
					gameObject.GetComponent<Animation>().Play();

					if (Advertisement.IsReady("rewardedVideo"))
					{
						Advertisement.Show("rewardedVideo", new ShowOptions
						{
							resultCallback = result =>
							{
								if (result == ShowResult.Finished)
								{
									// As with upgrade 1, money is charged at price × k for the
									// level held before the increment.
									World.money -= Convert.ToInt64(World.count.getImprovePrice3() * World.k);
                                    World.count.Up3++;
                                    World.count.SaveUp();

                                    t3.text = Convert.ToString(World.count.Up3);
									price3.text = World.count.pricetxt(World.count.getImprovePrice3());
									ad3.text = World.count.pricetxt(World.count.getImprovePrice3() * World.k);
									
									GameObject.Find("Improve").GetComponent<ImproveUpdate>().sec();

									// A finished video can lift the level to exactly 20 here, so
									// the cap display is applied inside the callback as well as in
									// the buy path.
									if (World.count.Up3 >= 20)
									{
										t3.text = "MAX";
										price3.text = string.Empty;
										ad3.text = string.Empty;
										updateInfo();
									}
								}
							}
						});
					}
				}

				break;
			
			case "BuildBuy4":
				// The buy path for upgrade 4 checks money and the cap of 20, with the same order
				// of charge, increment, save and notify.
				if (World.money >= World.count.getImprovePrice4() && World.count.Up4 < 20)
				{
					if (World.sound == 1)
					{
						GameObject.Find("TopText").GetComponent<AudioSource>().Play();	
					}
					
					gameObject.GetComponent<Animation>().Play();
					World.money -= World.count.getImprovePrice4();
                    World.count.Up4++;
                    World.count.SaveUp();

                    t4.text = Convert.ToString(World.count.Up4);
					price4.text = World.count.pricetxt(World.count.getImprovePrice4());
					ad4.text = World.count.pricetxt(World.count.getImprovePrice4() * World.k);
					
					GameObject.Find("Improve").GetComponent<ImproveUpdate>().sec();

					if (World.count.Up4 >= 20)
					{
						t4.text = "MAX";
						price4.text = string.Empty;
						ad4.text = string.Empty;
						// Clears the same two images that updateInfo clears, so the panel looks
						// the same whether it is redrawn or updated in place.
						GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport")
							.transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildBuy4")
							.GetComponent<Image>().color = Color.clear;
						GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport")
							.transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildAd4")
							.GetComponent<Image>().color = Color.clear;
					}
				}

				break;
			
			case "BuildAd4":
				// The ad path for upgrade 4 checks money for the scaled price and the cap of 20
				// before any video is requested.
				if (World.money >= (World.count.getImprovePrice4() * World.k) && World.count.Up4 < 20)
				{
					gameObject.GetComponent<Animation>().Play();

					if (Advertisement.IsReady("rewardedVideo"))
					{
						Advertisement.Show("rewardedVideo", new ShowOptions
						{
							resultCallback = result =>
							{
								if (result == ShowResult.Finished)
								{
									// The charge is computed from the level before the increment,
									// so reaching 20 charges for level 19.
									World.money -= Convert.ToInt64(World.count.getImprovePrice4() * World.k);
                                    World.count.Up4++;
                                    World.count.SaveUp();

                                    t4.text = Convert.ToString(World.count.Up4);
									price4.text = World.count.pricetxt(World.count.getImprovePrice4());
									ad4.text = World.count.pricetxt(World.count.getImprovePrice4() * World.k);
									
									GameObject.Find("Improve").GetComponent<ImproveUpdate>().sec();

									// At 20 the labels and images are cleared directly here,
									// without calling updateInfo.
									if (World.count.Up4 >= 20)
									{
										t4.text = "MAX";
										price4.text = string.Empty;
										ad4.text = string.Empty;
										GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport")
											.transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildBuy4")
											.GetComponent<Image>().color = Color.clear;
										GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport")
											.transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildAd4")
											.GetComponent<Image>().color = Color.clear;
									}
								}
							}
						});
					}
				}

				break;
			
			case "BuildBuy5":
				// The buy path for upgrade 5 follows the same rules as upgrades 3 and 4, with a
				// cap of 20.
				if (World.money >= World.count.getImprovePrice5() && World.count.Up5 < 20)
				{
					if (World.sound == 1)
					{
						GameObject.Find("TopText").GetComponent<AudioSource>().Play();	
					}
					
					gameObject.GetComponent<Animation>().Play();
					World.money -= World.count.getImprovePrice5();
                    World.count.Up5++;
                    World.count.SaveUp();

                    t5.text = Convert.ToString(World.count.Up5);
					price5.text = World.count.pricetxt(World.count.getImprovePrice5());
					ad5.text = World.count.pricetxt(World.count.getImprovePrice5() * World.k);
					
					GameObject.Find("Improve").GetComponent<ImproveUpdate>().sec();

					// Reaching 20 swaps the level for "MAX", blanks both price labels and hides
					// this upgrade's two buttons.
					if (World.count.Up5 >= 20)
					{
						t5.text = "MAX";
						price5.text = string.Empty;
						ad5.text = string.Empty;
						GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport")
							.transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildBuy5")
							.GetComponent<Image>().color = Color.clear;
						GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport")
							.transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildAd5")
							.GetComponent<Image>().color = Color.clear;
					}
				}

				break;
			
			case "BuildAd5":
				// The ad path for upgrade 5 checks the scaled price and the cap when the click
				// happens, before the video is shown.
				if (World.money >= (World.count.getImprovePrice5() * World.k) && World.count.Up5 < 20)
				{
					gameObject.GetComponent<Animation>().Play();

					if (Advertisement.IsReady("rewardedVideo"))
					{
						Advertisement.Show("rewardedVideo", new ShowOptions
						{
							resultCallback = result =>
							{
								if (result == ShowResult.Finished)
								{
									// The deduction and the increment run only after the video
									// reports Finished, which may be well after the click.
									World.money -= Convert.ToInt64(World.count.getImprovePrice5() * World.k);
                                    World.count.Up5++;
                                    World.count.SaveUp();
                                    
                                    t5.text = Convert.ToString(World.count.Up5);
									price5.text = World.count.pricetxt(World.count.getImprovePrice5());
									ad5.text = World.count.pricetxt(World.count.getImprovePrice5() * World.k);
									
									GameObject.Find("Improve").GetComponent<ImproveUpdate>().sec();

									// The same cap handling as the buy path, applied once the
									// rewarded video has finished.
									if (World.count.Up5 >= 20)
									{
										t5.text = "MAX";
										price5.text = string.Empty;
										ad5.text = string.Empty;
										GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport")
											.transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildBuy5")
											.GetComponent<Image>().color = Color.clear;
										GameObject.Find("Improve").transform.Find("Scroll View").transform.Find("Viewport")
											.transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildAd5")
											.GetComponent<Image>().color = Color.clear;
									}
								}
							}
						});
					}
				}

				break;
		}
	}
}
