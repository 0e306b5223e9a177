/*
 * Keeps the employees panel's money readout and its buy and ad buttons in step with the player's
 * balance, and swaps in translated labels. Start schedules sec once a second and runs lang once.
 * While the Employees object is inactive in the hierarchy, sec does nothing. Otherwise it reads
 * World.money, the price getters and World.k to choose the active or inactive sprite for each
 * button of employees 2, 3, 4 and 6.
 */
using UnityEngine;
using UnityEngine.UI;

public class EmployeesUpdate : MonoBehaviour {

	public GameObject Employees;

	public Sprite buyactive, buynoactive, adactive, adnoactive;
	void Start () {
		// sec is invoked by its name string, so renaming the method stops the repeating call
		// without any compile error. The first call happens at time 0, then once every second.
		InvokeRepeating ("sec", 0f, 1f);
		lang ();
	}
	public void sec () {
		if (Employees.activeInHierarchy) {
			//Главная валюта
			GameObject.Find ("MoneyText").GetComponent <Text> ().text = World.getMoney (World.money);

			//skill2
			if (World.money >= World.getEmpPrice2 () && World.skill2 < 20) {
				GameObject.Find ("EmpBuy2").GetComponent <Image> ().sprite = buyactive;
			} else {
				GameObject.Find ("EmpBuy2").GetComponent <Image> ().sprite = buynoactive;
			}
			// The ad button compares against the price times World.k. For example, with a price of
			// 500 and k of 3, the buy button lights at 500 but the ad button only at 1500.
			// Employees 2 and 4 also turn both buttons inactive at level 20 or above, while 3 and
			// 6 check money alone.
			if (World.money >= World.getEmpPrice2 () * World.k && World.skill2 < 20) {
				GameObject.Find ("EmpAd2").GetComponent <Image> ().sprite = adactive;
			} else {
				GameObject.Find ("EmpAd2").GetComponent <Image> ().sprite = adnoactive;
			}

			//skill3
			if (World.money >= World.getEmpPrice3 ()) {
				GameObject.Find ("EmpBuy3").GetComponent <Image> ().sprite = buyactive;
			} else {
				GameObject.Find ("EmpBuy3").GetComponent <Image> ().sprite = buynoactive;
			}
			if (World.money >= World.getEmpPrice3 () * World.k) {
				GameObject.Find ("EmpAd3").GetComponent <Image> ().sprite = adactive;
			} else {
				GameObject.Find ("EmpAd3").GetComponent <Image> ().sprite = adnoactive;
			}

			//skill4
			if (World.money >= World.getEmpPrice4 () && World.skill4 < 20) {
				GameObject.Find ("EmpBuy4").GetComponent <Image> ().sprite = buyactive;
			} else {
				GameObject.Find ("EmpBuy4").GetComponent <Image> ().sprite = buynoactive;
			}
			if (World.money >= World.getEmpPrice4() * World.k && World.skill4 < 20) {
				GameObject.Find ("EmpAd4").GetComponent <Image> ().sprite = adactive;
			} else {
				GameObject.Find ("EmpAd4").GetComponent <Image> ().sprite = adnoactive;
			}

			//skill6
			if (World.money >= World.getEmpPrice6 ()) {
				GameObject.Find ("EmpBuy6").GetComponent <Image> ().sprite = buyactive;
			} else {
				GameObject.Find ("EmpBuy6").GetComponent <Image> ().sprite = buynoactive;
			}
			if (World.money >= World.getEmpPrice6 () * World.k) {
				GameObject.Find ("EmpAd6").GetComponent <Image> ().sprite = adactive;
			} else {
				GameObject.Find ("EmpAd6").GetComponent <Image> ().sprite = adnoactive;
			}




		}
	}
	public void lang () {
		// Only Russian, Belarusian and Ukrainian system languages replace the labels; any other
		// language keeps the scene's own text. GameObject.Find returns only active objects, so
		// these labels must be active when Start runs.
		if (Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian) {
			GameObject.Find ("EmpName2").GetComponent <Text> ().text = "бухгалтер";
			GameObject.Find ("EmpBoost2").GetComponent <Text> ().text = "зарплата:  - 2%";
			GameObject.Find ("EmpName3").GetComponent <Text> ().text = "маркетолог";
			GameObject.Find ("EmpBoost3").GetComponent <Text> ().text = "доход от спонсора:  + 2%";
			GameObject.Find ("EmpName4").GetComponent <Text> ().text = "юрист";
			GameObject.Find ("EmpBoost4").GetComponent <Text> ().text = "стоисоть страны:  - 2%";
			GameObject.Find ("EmpName6").GetComponent <Text> ().text = "директор";
			GameObject.Find ("EmpBoost6").GetComponent <Text> ().text = "доход:  + 2%";


			GameObject.Find ("Employ").GetComponent <Text> ().text = "сотрудники";
			GameObject.Find ("SkillsNav").GetComponent <Text> ().text = "навыки";



		}
	}
}
