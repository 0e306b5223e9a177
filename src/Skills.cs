/*
 * Tracks clicked skill progress and shows the first skill's money bonus. SkillProgress keeps a
 * counter and a level restored from PlayerPrefs, and getUp gives the clicks needed for the next
 * level. Skills instances on the s1prog to s5prog buttons advance World.s1 to s5. In this class
 * only s1 levels up, adding money and saving its level, while s2 to s5 are handed to
 * First.mathSkills.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class SkillProgress
{
    public string Name;
    public int now;
    public int lvl;
    public int first;
    public int max;
    private float k;

    public SkillProgress()
    {
        
    }
    /// <summary>
    /// now and lvl are read from PlayerPrefs keys made of the name plus "now" or "lvl". A missing
    /// key gives 0, so a new skill starts at level 0 with no progress.
    /// </summary>
    public SkillProgress(string pName, int pFirst,float pk,int pmax){
        Name = pName;
        now = PlayerPrefs.GetInt(Name+"now");
        lvl = PlayerPrefs.GetInt(Name+"lvl");
        first = pFirst;
        k = pk;
        max = pmax;
    }
    /// <summary>
    /// Returns the clicks needed at the current level: first times k to the power lvl, rounded by
    /// Convert.ToInt32 to the nearest integer with ties to even. Example: first 100, k 1.2 and lvl
    /// 3 give 172.8, so 173.
    /// </summary>
    public int getUp(){
        return Convert.ToInt32(first*Math.Pow(k,lvl));
    }
}

public class Skills : MonoBehaviour
{
    public GameObject skill;

    void Start()
    {
        // sec runs immediately and then once every second.
        InvokeRepeating("sec",0,1);
        lang();
    }
    void Update(){
    }
    /// <summary>
    /// Updates only while the skill panel is active. The shown bonus uses the same formula,
    /// getEmpLong() times 900, as the money granted on an s1 level-up.
    /// </summary>
    void sec(){
            if(skill.activeInHierarchy){
            GameObject.Find("Camera").GetComponent<First>().otb();
            GameObject.Find("SkillBoost1").GetComponent<Text>().text = "money:  + " + GameObject.Find("Camera").GetComponent<First>().pricetxt(World.getEmpLong()*900);
                if(Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian){
                    
                    GameObject.Find("SkillBoost1").GetComponent<Text>().text = "деньги:  + " + GameObject.Find("Camera").GetComponent<First>().pricetxt(World.getEmpLong()*900);
                }
            }
    }

   void OnMouseUpAsButton(){
       switch(gameObject.name){
           case "s1prog":
               World.s1.now++;
               GameObject.Find("Camera").GetComponent<First>().otb();
               // The requirement is subtracted before lvl grows, so leftover clicks carry over.
               // Example: with getUp at 10, reaching now 10 leaves now 0 and lvl 1.
               if(World.s1.now >= World.s1.getUp()){
                    World.s1.now -= World.s1.getUp();
                    World.s1.lvl++;
                    GameObject.Find("Camera").GetComponent<First>().SaveLvlSkills();
                    World.money += World.getEmpLong()*900;
                    // Written under the literal key s1lvl, which matches the constructor's
                    // Name+"lvl" read only when the skill's Name is "s1"; now is not saved here.
                    PlayerPrefs.SetInt("s1lvl",World.s1.lvl);
                    PlayerPrefs.Save();
               }
               break;
           case "s2prog":
               World.s2.now++;
               GameObject.Find("Camera").GetComponent<First>().mathSkills();
               GameObject.Find("Camera").GetComponent<First>().otb();
               break;
            case "s3prog":
               World.s3.now++;
               GameObject.Find("Camera").GetComponent<First>().mathSkills();
               GameObject.Find("Camera").GetComponent<First>().otb();
               break;
             case "s4prog":
               World.s4.now++;
               GameObject.Find("Camera").GetComponent<First>().mathSkills();
               GameObject.Find("Camera").GetComponent<First>().otb();
               break;
              case "s5prog":
               World.s5.now++;
               GameObject.Find("Camera").GetComponent<First>().mathSkills();
               GameObject.Find("Camera").GetComponent<First>().otb();
               break;
       }
   }
   /// <summary>
   /// Replaces the labels only for Russian, Belarusian or Ukrainian system languages, and in other
   /// languages the existing texts stay. FirstNavigate also calls this before the skills panel
   /// slides in.
   /// </summary>
   public void lang(){
       if(Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian || Application.systemLanguage == SystemLanguage.Ukrainian){
           
                    GameObject.Find("SkillName1").GetComponent<Text>().text = "работа";
                    GameObject.Find("SkillName2").GetComponent<Text>().text = "внимательность";
                    GameObject.Find("SkillBoost2").GetComponent<Text>().text = "доход:  + 2%";
                    GameObject.Find("SkillName3").GetComponent<Text>().text = "находчивость";
                    GameObject.Find("SkillBoost3").GetComponent<Text>().text = "стоимость транспорта:  - 1%";
                    GameObject.Find("SkillName4").GetComponent<Text>().text = "трудолюбие";
                    GameObject.Find("SkillBoost4").GetComponent<Text>().text = "стоиость зданий:  - 1%";
                    GameObject.Find("SkillName5").GetComponent<Text>().text = "уверенность";
                    GameObject.Find("SkillBoost5").GetComponent<Text>().text = "стооимость сотрудников:  - 2%";
                    GameObject.Find("Employ1").GetComponent<Text>().text = "сотрудники";
                    GameObject.Find("SkillsNav1").GetComponent<Text>().text = "навыки";
            }
   }
}
