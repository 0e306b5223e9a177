/*
 * Runs the main game loop: it loads saved progress at launch, credits time spent away, then
 * advances money, skill timers and timed purchases while the app runs, saving to PlayerPrefs as it
 * goes. Awake builds the World data and reads skill levels and the balance. It then calls
 * PlusSkills before mathSkills, so offline seconds become levels before any text is drawn. Start
 * handles a zero balance as a new game, restores purchase end times, fills the menu text and
 * starts the sec coroutine. sec and PlusSkills share the "first*" timestamp keys: sec rewrites
 * them on every pass, and PlusSkills reads them once, then sets the year key to 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using System;
using Facebook.Unity;

public class First : MonoBehaviour {

	/// <summary>
	/// Help and HelpMap also gate whether the two typing coroutines write their text.
	/// </summary>
	public GameObject Africa, Asia, Oceania, NA, SA, Europe, Help, Buy, windowNeed, HelpMap, HelpTr;

	/// <summary>
	/// End times of the three timed purchases, restored in Start only when their flag is 1; sec
	/// compares the current time against them.
	/// </summary>
	public TimeSpan spansale, spanrev, spansal;
	public DateTime timesale, timerev, timesal;

	public int nav, help;

	void Awake () {
		World.NAAdd ();
		World.SAAdd ();
		World.AsiaAdd ();
		World.EuropeAdd ();
		World.AfricaAdd ();
		World.OceaniaAdd ();
		World.add ();
		World.sel ();
		World.SkillsAdd ();

		//Counting skills
		World.skill1 = PlayerPrefs.GetInt ("skill1");
		World.skill2 = PlayerPrefs.GetInt ("skill2");
		World.skill3 = PlayerPrefs.GetInt ("skill3");
		World.skill4 = PlayerPrefs.GetInt ("skill4");
		World.skill5 = PlayerPrefs.GetInt ("skill5");
		World.skill6 = PlayerPrefs.GetInt ("skill6");

		//Map
		foreach (Country cc in World.SA) {
			if (cc.Open > 0) {
				GameObject.Find (cc.Name).GetComponent <Image> ().sprite = GameObject.Find (cc.Name).GetComponent <SpriteRenderer> ().sprite;
			}
		}
		SA.SetActive (false);

		//money
		double.TryParse (PlayerPrefs.GetString ("money"), out World.money);

		// PlusSkills runs before mathSkills so the offline seconds it adds to each skill turn into
		// levels in the same launch.
		PlusSkills ();
		mathSkills ();
		//####################################################################################
		//buyings txt
		GameObject.Find ("txt1").GetComponent <Text> ().text = World.Taxi ().ToString ();
		GameObject.Find ("txt2").GetComponent <Text> ().text = World.Prokat ().ToString ();
		GameObject.Find ("txt3").GetComponent <Text> ().text = World.Troll ().ToString ();
		GameObject.Find ("txt4").GetComponent <Text> ().text = World.Microbus ().ToString ();
		GameObject.Find ("txt5").GetComponent <Text> ().text = World.Bus ().ToString ();
		GameObject.Find ("txt6").GetComponent <Text> ().text = World.Truck ().ToString ();
		//####################################################################################

		PlayGamesPlatform.Activate ();

		// ActivateApp is sent only if the SDK already reports itself initialized at this check.
		if (!FB.IsInitialized) {
			// Initialize the Facebook SDK
			FB.Init (null, null, null);
		}
		if (FB.IsInitialized) {
			// Initialized, signal an app activation App Event
			FB.ActivateApp ();
		}







	}

	void Start () {
		//####################################################################################
		if (World.money == 0) {
			World.money = 20000;
			Help.SetActive (true);
			StartCoroutine (Helptxt ());
		}
		//HelpCounting
		help = PlayerPrefs.GetInt ("help");

		//public bool
		World.buysale = PlayerPrefs.GetInt ("buysale");
		World.buyrev = PlayerPrefs.GetInt ("buyrev");
		World.buysal = PlayerPrefs.GetInt ("buysal");
		//time.txt
		if (World.buysale == 1) {
			timesale = new DateTime (PlayerPrefs.GetInt ("saleyear"),
				PlayerPrefs.GetInt ("salemonth"),
				PlayerPrefs.GetInt ("saleday"),
				PlayerPrefs.GetInt ("salehour"),
				PlayerPrefs.GetInt ("saleminute"),
				PlayerPrefs.GetInt ("salesecond"));
		}
		if (World.buyrev == 1) {
			timerev = new DateTime (PlayerPrefs.GetInt ("revyear"),
				PlayerPrefs.GetInt ("revmonth"),
				PlayerPrefs.GetInt ("revday"),
				PlayerPrefs.GetInt ("revhour"),
				PlayerPrefs.GetInt ("revminute"),
				PlayerPrefs.GetInt ("revsecond"));
		}
		if (World.buysal == 1) {
			timesal = new DateTime (PlayerPrefs.GetInt ("salyear"),
				PlayerPrefs.GetInt ("salmonth"),
				PlayerPrefs.GetInt ("salday"),
				PlayerPrefs.GetInt ("salhour"),
				PlayerPrefs.GetInt ("salminute"),
				PlayerPrefs.GetInt ("salsecond"));
		}
		//####################################################################################
		//MainText
		GameObject.Find ("MoneyText").GetComponent <Text> ().text = World.getMoney (World.money);
		//Menu text
		GameObject.Find ("txt7").GetComponent <Text> ().text = "Countries:  " + World.Number;
		GameObject.Find ("txt8").GetComponent <Text> ().text = "Revenue/s:  " + World.count.pricetxt (World.Income ());
		GameObject.Find ("txt9").GetComponent <Text> ().text = "Salary/h:  " + World.count.pricetxt (World.txtSalary ());
		GameObject.Find ("txt10").GetComponent <Text> ().text = "Employees:  " + World.getEmp ();
		// The English menu lines are written first, then overwritten for Russian, Belarusian or
		// Ukrainian system languages.
		if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian) {
			GameObject.Find ("txt7").GetComponent <Text> ().text = "Страны:  " + World.Number;
			GameObject.Find ("txt8").GetComponent <Text> ().text = "Доход/с:  " + World.count.pricetxt (World.Income ());
			GameObject.Find ("txt9").GetComponent <Text> ().text = "Зарплата/ч:  " + World.count.pricetxt (World.txtSalary ());
			GameObject.Find ("txt10").GetComponent <Text> ().text = "Сотрудники:  " + World.getEmp ();
		}

		lang ();


		if (World.music == 1) {
			GameObject.Find ("Camera").GetComponent <AudioSource> ().Play ();
		}
		StartCoroutine (sec());

		Social.localUser.Authenticate ((bool success) => {
			print(success);
		});

	}


	/// <summary>
	/// Each pass takes about one second, split into five 0.2 s waits. It repeats for as long as the
	/// coroutine keeps running on this component.
	/// </summary>
	IEnumerator sec() {
		while (true) {


			//BIG COUNTING
			if (PlayerPrefs.GetInt ("firstyear") != 0) {
				TimeSpan span = System.DateTime.Now - new System.DateTime (PlayerPrefs.GetInt ("firstyear"),
					PlayerPrefs.GetInt ("firstmonth"),
					PlayerPrefs.GetInt ("firstday"),
					PlayerPrefs.GetInt ("firsthour"),
					PlayerPrefs.GetInt ("firstminute"),
					PlayerPrefs.GetInt ("firstsecond"));
				if (span.TotalSeconds > 3) {
					World.money += span.TotalSeconds * World.Income ();
				}
			}

			//saveTime
			PlayerPrefs.SetInt ("firstsecond", System.DateTime.Now.Second);
			PlayerPrefs.SetInt ("firstminute", System.DateTime.Now.Minute);
			PlayerPrefs.SetInt ("firsthour", System.DateTime.Now.Hour);
			PlayerPrefs.SetInt ("firstday", System.DateTime.Now.Day);
			PlayerPrefs.SetInt ("firstmonth", System.DateTime.Now.Month);
			PlayerPrefs.SetInt ("firstyear", System.DateTime.Now.Year);
			PlayerPrefs.Save ();


			yield return new WaitForSeconds (0.2f);
			//money count
			World.s2.now++;
			World.s3.now++;
			World.s4.now++;
			World.s5.now++;
			mathSkills ();
			yield return new WaitForSeconds (0.2f);
			World.money += World.Income ();
			GameObject.Find ("MoneyText").GetComponent <Text> ().text = World.getMoney (World.money);
			yield return new WaitForSeconds (0.2f);
			//save
			PlayerPrefs.SetInt ("s1now", World.s1.now);
			PlayerPrefs.SetInt ("s2now", World.s2.now);
			PlayerPrefs.SetInt ("s3now", World.s3.now);
			PlayerPrefs.SetInt ("s4now", World.s4.now);
			PlayerPrefs.SetInt ("s5now", World.s5.now);
			PlayerPrefs.SetString ("money", World.money.ToString ());
			//timeOff
			if (World.buysale == 1) {
				spansale = timesale - System.DateTime.Now;
				if (spansale.TotalSeconds < 0) {
					World.buysale = 0;
					PlayerPrefs.SetInt ("buysale", World.buysale);
					PlayerPrefs.Save ();
				}
			}
			if (World.buyrev == 1) {
				spanrev = timerev - System.DateTime.Now;
				if (spanrev.TotalSeconds < 0) {
					World.buyrev = 0;
					PlayerPrefs.SetInt ("buyrev", World.buyrev);
					PlayerPrefs.Save ();
				}
			}
			if (World.buysal == 1) {
				spansal = timesal - System.DateTime.Now;
				if (spansal.TotalSeconds < 0) {
					World.buysal = 0;
					PlayerPrefs.SetInt ("buysal", World.buysal);
					PlayerPrefs.Save ();
				}
			}
			yield return new WaitForSeconds (0.2f);
			//salary
			// Any pass in the hour's first minute can pay it, and Salary pays once an hour, so a slow
			// pass cannot skip the hour.
				if (System.DateTime.Now.Minute == 0) {
					World.money -= World.Salary ();
					// The money text turns red while the balance is negative after the deduction,
					// and black otherwise.
					if (World.money < 0) {
						GameObject.Find ("MoneyText").GetComponent <Text> ().color = Color.red;
					} else {
						GameObject.Find ("MoneyText").GetComponent <Text> ().color = Color.black;
					}
				}
			yield return new WaitForSeconds (0.2f);



		}


	}


	/// <summary>
	/// Credits time spent away, capped at three days (259200 s). For an absence of 2 h 30 min, span
	/// is 9000 s: every skill gains 9000, money gains 9000 * Income(), and Salary() is taken twice
	/// because TotalHours is truncated to 2. A negative span, from a clock set back, adds nothing.
	/// </summary>
	public void PlusSkills () {
		if (PlayerPrefs.GetInt ("firstyear") != 0) {
			TimeSpan span = System.DateTime.Now - new System.DateTime (PlayerPrefs.GetInt ("firstyear"),
				PlayerPrefs.GetInt ("firstmonth"),
				PlayerPrefs.GetInt ("firstday"),
				PlayerPrefs.GetInt ("firsthour"),
				PlayerPrefs.GetInt ("firstminute"),
				PlayerPrefs.GetInt ("firstsecond"));
			foreach (SkillProgress sp in World.AllSkills) {
				if (span.TotalSeconds >= 3*24*60*60) {
					sp.now += 3*24*60*60;
				} else if (span.TotalSeconds > 0) {
					sp.now += (int)span.TotalSeconds;
				}
			}
			if (span.TotalSeconds >= 3*24*60*60) {
				World.money += 3*24*60*60*World.Income();
				World.money -= 3*24*World.Salary();
			} else if (span.TotalSeconds > 0) {
				World.money += (int)span.TotalSeconds * World.Income();
				World.money -= (int)span.TotalHours * World.Salary();
			}
			// The time away is paid: the loop's first pass reads 0 as no saved time.
			PlayerPrefs.SetInt ("firstyear", 0);
		}
	}

	/// <summary>
	/// Turns surplus timer value into levels, reading getUp() again on each step. For example, now
	/// 250 with a getUp() of 100 gives two levels and leaves 50, as long as getUp() stays 100. Each
	/// level gained saves every skill's level.
	/// </summary>
	public void mathSkills () {
		foreach (SkillProgress sp in World.AllSkills) {
			while (sp.now >= sp.getUp()) {
				sp.now -= sp.getUp();
				sp.lvl++;
				SaveLvlSkills();
			}
		}
	}

	/// <summary>
	/// Each level is stored under the skill's Name followed by "lvl".
	/// </summary>
	public void SaveLvlSkills () {
		foreach (SkillProgress sp in World.AllSkills) {
			PlayerPrefs.SetInt (sp.Name + "lvl", sp.lvl);
			PlayerPrefs.Save ();
		}
	}

	/// <summary>
	/// Refreshes each skill's progress text, bar fill and level. A skill at its max level shows MAX
	/// with an empty bar and a clear background. s1's display is written again after the loop,
	/// without the max check.
	/// </summary>
	public void otb () {
		foreach (SkillProgress sp in World.AllSkills) {
			GameObject.Find (sp.Name + "txt").GetComponent <Text>().text = pricetxt (sp.now) + "/" + pricetxt (sp.getUp ());
			GameObject.Find (sp.Name + "prog").GetComponent <Image>().fillAmount = (float)sp.now/(float)sp.getUp ();
			GameObject.Find (sp.Name + "lvl").GetComponent <Text>().text = sp.lvl.ToString ();
			if (sp.lvl == sp.max) {
				GameObject.Find (sp.Name + "txt").GetComponent <Text>().text = string.Empty;
				GameObject.Find (sp.Name + "prog").GetComponent <Image>().fillAmount = 0f;
				GameObject.Find (sp.Name + "ProgFon").GetComponent <Image>().color = Color.clear;
				GameObject.Find (sp.Name + "lvl").GetComponent <Text>().text = "MAX";
			}
		}

		GameObject.Find (World.s1.Name + "txt").GetComponent <Text>().text = pricetxt (World.s1.now) + "/" + pricetxt (World.s1.getUp ());
		GameObject.Find (World.s1.Name + "prog").GetComponent <Image>().fillAmount = (float)World.s1.now/(float)World.s1.getUp ();
		GameObject.Find (World.s1.Name + "lvl").GetComponent <Text>().text = World.s1.lvl.ToString ();
	}

	void lang () {
		if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian) {
			GameObject.Find ("Rtxt").GetComponent <Text> ().text = "рейтинг";
			GameObject.Find ("Achtxt").GetComponent <Text> ().text = "достижения";
			GameObject.Find ("Etxt").GetComponent <Text> ().text = "сотрудники";
			GameObject.Find ("Stxt").GetComponent <Text> ().text = "навыки";
			GameObject.Find ("Maptxt").GetComponent <Text> ().text = "карта";
			GameObject.Find ("facetxt").GetComponent <Text> ().text = "пригласить\nдрузей";
			GameObject.Find ("Adtxt").GetComponent <Text> ().text = "спонсор";
			GameObject.Find ("Ratetxt").GetComponent <Text> ().text = "оценить\nигру";
			GameObject.Find ("buytxt").GetComponent <Text> ().text = "магазин";

			GameObject.Find ("TopText").GetComponent <Text> ().text = "статистика";
		}
	}

	/// <summary>
	/// Types the help text one character every 0.03 s. The string is split at i and
	/// "&lt;/color&gt;" is inserted there, so the first i characters sit inside the black color tag
	/// and the rest take the Text component's own color. i starts just past the opening tag's
	/// '&gt;' and ends at ht.Length, when the whole text is black. While the Help panel is inactive
	/// nothing is written, but the loop keeps counting.
	/// </summary>
	public IEnumerator Helptxt () {
		string outp = string.Empty;
		string ht2 = "</color>";
		string sub1 = string.Empty;
		string sub2 = string.Empty;
		string ht = " <color=black>First, go to the map. There you will be able to open new countries, buy transport and buildings, and improve employees in the chosen country.";
		if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian) {
			ht = " <color=black>Для начала перейдите на карту. Там вы сможете открывать новые страны, покупать транспорт и здания, а также улучшать сотрудников в выбранной стране.";
		}

		for (int i = ht.IndexOf (">") + 1; i < ht.Length + 1; i++) {
			yield return new WaitForSeconds (0.03f);
			sub1 = ht.Substring (0, i);
			sub2 = ht.Substring (i);
			outp = sub1 + ht2 + sub2;

			if (GameObject.Find ("Camera").GetComponent <First> ().Help.activeInHierarchy) {
				GameObject.Find ("Helptxt").GetComponent <Text> ().text = outp;
			}
		}
	}

	/// <summary>
	/// Same typing effect as Helptxt, for the map hint, gated on HelpMap and written to HelptxtMap.
	/// </summary>
	IEnumerator HMap () {
		string outp = string.Empty;
		string ht2 = "</color>";
		string sub1 = string.Empty;
		string sub2 = string.Empty;
		string ht = "<color=black>Click on any country and confirm the action, then click on this country again.";
		if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian) {
			ht = "<color=black>Нажмите на любую страну и подтвердите действие, затем нажмите на эту страну еще раз.";
		}


		for (int i = ht.IndexOf (">") + 1; i < ht.Length + 1; i++) {
			yield return new WaitForSeconds (0.03f);
			sub1 = ht.Substring (0, i);
			sub2 = ht.Substring (i);
			outp = sub1 + ht2 + sub2;
			if (GameObject.Find ("Camera").GetComponent <First> ().HelpMap.activeInHierarchy) {
				GameObject.Find ("HelptxtMap").GetComponent <Text> ().text = outp;
			}
		}
	}




	/// <summary>
	/// Resets World.gui to 0 after half a second.
	/// </summary>
	IEnumerator Gui () {
		yield return new WaitForSeconds (0.5f);
		World.gui = 0;
	}

	//Алгоритм
	public string pricetxt(long x) {
		// Scales a whole number by powers of 1000 into K, M, B, T, q or Q, using en-US formatting.
		// K and M use "#.#", so 1000 gives "1K" and 1500 gives "1.5K". From B up, "0.0" always
		// keeps one decimal, so 2500000000 gives "2.5B". Values below 1000 print as they are.
		if (x >= 1000L && x < 1000000L) {
			float a = (float)x / 1000;
			return a.ToString("#.#", System.Globalization.CultureInfo.CreateSpecificCulture ("en-US")) + "K";
		} else if (x >= 1000000L && x < 1000000000L) {
			float a = (float)x / 1000000;
			return a.ToString("#.#", System.Globalization.CultureInfo.CreateSpecificCulture ("en-US")) + "M";
		} else if (x >= 1000000000L && x < 1000000000000L) {
			float a = (float)x / 1e9f;
			return a.ToString("0.0", System.Globalization.CultureInfo.CreateSpecificCulture ("en-US")) + "B";
		} else if (x >= 1000000000000L && x < 1000000000000000L) {
			float a = (float)x / 1e12f;
			return a.ToString("0.0", System.Globalization.CultureInfo.CreateSpecificCulture ("en-US")) + "T";
		} else if (x >= 1000000000000000L && x < 1000000000000000000L) {
			float a = (float)x / 1e15f;
			return a.ToString("0.0", System.Globalization.CultureInfo.CreateSpecificCulture ("en-US")) + "q";
		} else if (x >= 1000000000000000000L) {
			float a = (float)x / 1e18f;
			return a.ToString("0.0", System.Globalization.CultureInfo.CreateSpecificCulture ("en-US")) + "Q";
		} else {
			return x.ToString();
		}
	}
	/// <summary>
	/// Suffixes for pricetxt(double), one per power of 1000, starting at thousands.
	/// </summary>
	static string[] ShortScaleReference = {"k", "M", "B", "T", "q", "Q", "s", "S", " o", "N", "d", "U", "D", "t"};
	public string pricetxt(double value)
	{
		// Divides by 1000 until the value is below 1000, moving one suffix per step. For 1234567
		// that is 1234.567 at index 0, then 1.234567 at index 1, giving "1.2M". Values under 1000
		// get one decimal and "$". Past the last suffix the loop stops, and the value stays at or
		// above 1000.
		int index = -1;
		if (value < 1000)
			return value.ToString("0.0", System.Globalization.CultureInfo.CreateSpecificCulture ("en-US")) + "$";
		
		while(value >= 1000)
		{
			if (index == ShortScaleReference.Length - 1)
				break;
			
			value /= 1000;
			index++;
		}
		return value.ToString("0.0", System.Globalization.CultureInfo.CreateSpecificCulture ("en-US")) + ShortScaleReference[index];
	}

	/// <summary>
	/// Public entry for starting the private HMap coroutine.
	/// </summary>
	public void hcor () {
		StartCoroutine (HMap ());
	}
}
