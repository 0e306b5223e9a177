/*
 * Switches between the employee, skills and shop panels from three buttons that share this script
 * and branch on their GameObject name. The employee and skills switches slide the panels sideways
 * in a coroutine that holds the nav field of the Camera's First component at 1 while it runs, and
 * clicks on those two buttons are ignored until nav returns to 0. The shop button hides both
 * panels at once. Each branch also writes the header text, in Russian for Russian, Belarusian or
 * Ukrainian system languages.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FirstNavigate : MonoBehaviour
{
    /// <summary>
    /// Panel objects whose names double as the tags used to find every element that moves with
    /// them.
    /// </summary>
    public GameObject Emp;
    public GameObject Skills;
    private double x;
    private double x1;
    private double y;
    private double y1;

    void OnMouseUpAsButton()
    {

        switch (gameObject.name){
        case  "Empbut":
                if(GameObject.Find("Camera").GetComponent<First>().nav==0){
                    
                        GameObject.Find("Camera").GetComponent<First>().Buy.SetActive(false);
                        // Skills slides out to the right while Emp enters from the left.
                        StartCoroutine(right(Skills,Emp));
                        GameObject.Find ("TopText").GetComponent<Text> ().text="employees";
                        if(Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian){
                        
                            GameObject.Find ("TopText").GetComponent<Text> ().text="сотрудники";
                        }
                        GameObject.Find("ScrollEmp").GetComponent<EmployeesUpdate>().sec();
                       
                 
                }
                break;
        case "Skillsbut":
                if(GameObject.Find("Camera").GetComponent<First>().nav==0){

                        GameObject.Find("Camera").GetComponent<First>().Buy.SetActive(false);
                        // Mirror of the Empbut branch: Emp leaves to the left and Skills enters
                        // from the right.
                        StartCoroutine(left(Emp,Skills));
                    
                        GameObject.Find("Camera").GetComponent<First>().otb();
                     
                        GameObject.Find("TopText").GetComponent<Text> ().text="skills";
                        if(Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian){
                        
                        GameObject.Find ("TopText").GetComponent<Text> ().text="навыки";
                        }
                    
                }
                break;
        // There is no nav check and no slide here: both panels are deactivated, the shop is shown
        // at once, and EmpBuy1's Buy component is asked to refresh.
        case "Buybut":
                Emp.SetActive(false);
                Skills.SetActive(false);
                GameObject.Find("Camera").GetComponent<First>().Buy.SetActive(true);
                GameObject.Find("EmpBuy1").GetComponent<Buy>().upd();
                GameObject.Find("TopText").GetComponent<Text> ().text="shop";
                if(Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian){
                
                    GameObject.Find ("TopText").GetComponent<Text> ().text="магазин";
                }
                break;
        }
    }
    /// <summary>
    /// Moves every object tagged with a's name and every object tagged with b's name right by 0.25
    /// units, 16 times, so each travels 4 units; b's elements start at x = -4 and end at x = 0. A
    /// wait of at least 0.015 s separates the steps, and FindGameObjectsWithTag throws if either
    /// tag is undefined.
    /// </summary>
    IEnumerator right(GameObject a,GameObject b){
        
        GameObject.Find("Camera").GetComponent<First>().nav=1;

        // b must be active before the tag lookup, because FindGameObjectsWithTag returns only
        // active objects.
        b.SetActive(true);

        GameObject.Find("ScrollEmp").GetComponent<EmployeesUpdate>().lang();
        GameObject[] ma =  GameObject.FindGameObjectsWithTag (a.name);
        GameObject[] mb =  GameObject.FindGameObjectsWithTag (b.name);
        foreach (GameObject d in mb) {
            // Only x is reset; each element keeps its y and z.
            d.GetComponent<RectTransform>().position = new Vector3 (-4f,d.GetComponent<RectTransform>().position.y,d.GetComponent<RectTransform>().position.z);
        }
        for (int i = 0; i < 16; i++) {
            foreach (GameObject m in ma) {
                m.GetComponent<RectTransform>().position = new Vector3 (m.GetComponent<RectTransform>().position.x+0.25f,m.GetComponent<RectTransform>().position.y,m.GetComponent<RectTransform>().position.z);
            }
            foreach (GameObject m in mb) {
                m.GetComponent<RectTransform>().position = new Vector3 (m.GetComponent<RectTransform>().position.x+0.25f,m.GetComponent<RectTransform>().position.y,m.GetComponent<RectTransform>().position.z);
            }
            yield return new WaitForSeconds (0.015f);
                 
         }
        // a is deactivated only after the last step, and nav goes back to 0 so the next switch can
        // start.
        a.SetActive(false);
        GameObject.Find("Camera").GetComponent<First>().nav=0;
    }
       /// <summary>
       /// Mirror of right: b's elements start at x = 4 and everything moves left by 4 units, ending
       /// at x = 0. The skills labels are localized before the slide starts.
       /// </summary>
       IEnumerator left(GameObject a,GameObject b){
        
        GameObject.Find("Camera").GetComponent<First>().nav=1;

        b.SetActive(true);

        GameObject.Find("ScrollSkills").GetComponent<Skills>().lang();
        GameObject[] ma =  GameObject.FindGameObjectsWithTag (a.name);
        GameObject[] mb =  GameObject.FindGameObjectsWithTag (b.name);
        foreach (GameObject d in mb) {
            d.GetComponent<RectTransform>().position = new Vector3 (4f,d.GetComponent<RectTransform>().position.y,d.GetComponent<RectTransform>().position.z);
        }

        for (int i = 0; i < 16; i++) {
            foreach (GameObject m in ma) {
                m.GetComponent<RectTransform>().position = new Vector3 (m.GetComponent<RectTransform>().position.x-0.25f,m.GetComponent<RectTransform>().position.y,m.GetComponent<RectTransform>().position.z);
            }
            foreach (GameObject m in mb) {
                m.GetComponent<RectTransform>().position = new Vector3 (m.GetComponent<RectTransform>().position.x-0.25f,m.GetComponent<RectTransform>().position.y,m.GetComponent<RectTransform>().position.z);
            }
            yield return new WaitForSeconds (0.015f);
                 
         }
        a.SetActive(false);
        GameObject.Find("Camera").GetComponent<First>().nav=0;
    }
}
