/*
 * Keeps a five-row building shop in step with the shared counters on World.count, and lets the
 * player buy buildings with money or by watching a rewarded video. updateInfo fills every row: the
 * owned count, the money price, the video price (money price times World.k), and a bonus line
 * whose colour and wording depend on the vehicle counts that gate that row. Clicks arrive through
 * OnMouseUpAsButton, which branches on the clicked object's name. A completed purchase takes money
 * from World.money, increments the matching Build counter, calls SaveBuild, rewrites that row's
 * labels and calls sec on the Builds object's BuildingUpdate component.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// One component serves every shop button. The case taken on a click depends only on the name of
/// the GameObject it sits on, and each instance writes to its own assigned label fields.
/// </summary>
public class Building : MonoBehaviour {
	
	/// <summary>
	/// Owned-count labels, one per building row; t1 pairs with Build1, t2 with Build2 and so on.
	/// </summary>
	public Text t1; 
	public Text t2; 
	public Text t3; 
	public Text t4; 
	public Text t5; 
	
	/// <summary>
	/// Money-price labels, rewritten from getBuildPriceN after every purchase so they follow the
	/// counter.
	/// </summary>
	public Text price1;
	public Text price2;
	public Text price3;
	public Text price4;
	public Text price5;

	/// <summary>
	/// Labels for the rewarded-video price, which is the money price multiplied by World.k.
	/// </summary>
	public Text ad1;
	public Text ad2;
	public Text ad3;
	public Text ad4;
	public Text ad5;
	
	// Use this for initialization
	void Start () {
		// Labels are filled once when the component starts; within this class only a purchase
		// rewrites them afterwards.
		updateInfo();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	

	
	/// <summary>
	/// Rebuilds every label of all five rows from the current World.count state, so repeated calls
	/// simply overwrite the same labels with current values.
	/// </summary>
	public void updateInfo()
	{
			t1.text=System.Convert.ToString(World.count.Build1);
			t2.text=System.Convert.ToString(World.count.Build2);
			t3.text=System.Convert.ToString(World.count.Build3);
			t4.text=System.Convert.ToString(World.count.Build4);
			t5.text=System.Convert.ToString(World.count.Build5);
     
			// Prices go through pricetxt for display, and the getter is called fresh rather than
			// cached, so each label reflects the counter as it is at this moment.
			price1.text=World.count.pricetxt(World.count.getBuildPrice1());
			
			price2.text=World.count.pricetxt(World.count.getBuildPrice2());

			price3.text=World.count.pricetxt(World.count.getBuildPrice3());

			price4.text=World.count.pricetxt(World.count.getBuildPrice4());

			price5.text=World.count.pricetxt(World.count.getBuildPrice5());

			// Video prices use the same formatter on the money price multiplied by World.k; for a
			// price of 200 and a World.k of 3 the label gets pricetxt(600).
			ad1.text=World.count.pricetxt(World.count.getBuildPrice1()*World.k);
			
			ad2.text=World.count.pricetxt(World.count.getBuildPrice2()*World.k);

			ad3.text=World.count.pricetxt(World.count.getBuildPrice3()*World.k);
				
			ad4.text=World.count.pricetxt(World.count.getBuildPrice4()*World.k);
			
			ad5.text=World.count.pricetxt(World.count.getBuildPrice5()*World.k);



			// Row 2's bonus line unlocks at ten taxis, the same condition the BuildBuy2 and
			// BuildAd2 cases test, so black means that condition holds and red shows what is still
			// required.
			if (World.count.Taxi >= 10)
			{
			 // The path Builds/Scroll View/Viewport/ContentNA/Build2/BuildBoost2 is resolved again
			 // for every statement; GameObject.Find only sees active objects, and a renamed or
			 // missing node makes the chain throw a NullReferenceException.
			 GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build2").transform.Find("BuildBoost2").GetComponent<Text>().color = Color.black;

			 GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build2").transform.Find("BuildBoost2").GetComponent<Text>().text = "car rental revenue: + 5%";

			   // The English text is written first and then overwritten on Russian, Ukrainian and
			   // Belarusian systems, so every other language keeps the English line.
			   if (Application.systemLanguage == SystemLanguage.Russian  || Application.systemLanguage == SystemLanguage.Ukrainian || Application.systemLanguage == SystemLanguage.Belarusian)
			   {
			   GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build2").transform.Find("BuildBoost2").GetComponent<Text>().text = "доход от проката:  + 5%";
			   }
			}
			else
			{
			 GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build2").transform.Find("BuildBoost2").GetComponent<Text>().color = Color.red;

			 // Same two-step pattern for the requirement text: English first, replaced for the
			 // three languages checked below.
			 GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build2").transform.Find("BuildBoost2").GetComponent<Text>().text = "Required: 10 taxi";
			 
				if (Application.systemLanguage == SystemLanguage.Russian  || Application.systemLanguage == SystemLanguage.Ukrainian || Application.systemLanguage == SystemLanguage.Belarusian)
			   {
			     GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build2").transform.Find("BuildBoost2").GetComponent<Text>().text = "Требуется: 10 такси";
			   }
			}


			// Row 3 is gated by ten Prokat, matching the BuildBuy3 and BuildAd3 cases.
			if (World.count.Prokat >= 10)
			{
			 GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build3").transform.Find("BuildBoost3").GetComponent<Text>().color = Color.black;

			 GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build3").transform.Find("BuildBoost3").GetComponent<Text>().text = "trolleybus revenue: + 5%";

			   if (Application.systemLanguage == SystemLanguage.Russian  || Application.systemLanguage == SystemLanguage.Ukrainian || Application.systemLanguage == SystemLanguage.Belarusian)
			   {
			   GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build3").transform.Find("BuildBoost3").GetComponent<Text>().text = "доход троллебусов:  + 5%";
			   }
			}
			else
			{
			 GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build3").transform.Find("BuildBoost3").GetComponent<Text>().color = Color.red;

			 GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build3").transform.Find("BuildBoost3").GetComponent<Text>().text = "Required: 10 Car rental";
			 
				if (Application.systemLanguage == SystemLanguage.Russian  || Application.systemLanguage == SystemLanguage.Ukrainian || Application.systemLanguage == SystemLanguage.Belarusian)
			   {
			     GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build3").transform.Find("BuildBoost3").GetComponent<Text>().text = "Требуется: 10 авто на прокат";
			   }
			}	
			
			// Row 4 is gated by ten Troll, matching the BuildBuy4 and BuildAd4 cases.
			if (World.count.Troll >= 10)
			{
			 GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildBoost4").GetComponent<Text>().color = Color.black;

			 GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildBoost4").GetComponent<Text>().text = "minibus and bus revenue: + 5%";

			   if (Application.systemLanguage == SystemLanguage.Russian  || Application.systemLanguage == SystemLanguage.Ukrainian || Application.systemLanguage == SystemLanguage.Belarusian)
			   {
			   GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildBoost4").GetComponent<Text>().text = "доход микроавтобусов и автобусов:  + 5%";
			   }
			}
			else
			{
			 GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildBoost4").GetComponent<Text>().color = Color.red;

			 GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildBoost4").GetComponent<Text>().text = "Required: 10 Trolleybuses";
			 
				if (Application.systemLanguage == SystemLanguage.Russian  || Application.systemLanguage == SystemLanguage.Ukrainian || Application.systemLanguage == SystemLanguage.Belarusian)
			   {
			     GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build4").transform.Find("BuildBoost4").GetComponent<Text>().text = "Требуется: 10 троллейбусов";
			   }
			}	
				
			// Row 5 needs both counters at ten or more; with 12 buses and 9 minibuses the
			// condition fails and the line stays red.
			if (World.count.Bus >= 10 && World.count.Microbus >= 10)
			{
			 GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildBoost5").GetComponent<Text>().color = Color.black;

			 GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildBoost5").GetComponent<Text>().text = "truck revenue: + 5%";

			   if (Application.systemLanguage == SystemLanguage.Russian  || Application.systemLanguage == SystemLanguage.Ukrainian || Application.systemLanguage == SystemLanguage.Belarusian)
			   {
			   GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildBoost5").GetComponent<Text>().text = "доход грузовиков:  + 5%";
			   }
			}
			else
			{
			 GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildBoost5").GetComponent<Text>().color = Color.red;

			 GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildBoost5").GetComponent<Text>().text = "Required: 10 minibuses and 10 buses";
			 
				if (Application.systemLanguage == SystemLanguage.Russian  || Application.systemLanguage == SystemLanguage.Ukrainian || Application.systemLanguage == SystemLanguage.Belarusian)
			   {
			     GameObject.Find("Builds").transform.Find("Scroll View").transform.Find("Viewport").transform.Find("ContentNA").transform.Find("Build5").transform.Find("BuildBoost5").GetComponent<Text>().text = "Требуется: 10 автобусов и 10 микроавтобусов";
			   }
			}		
			
	}
	
	/// <summary>
	/// Unity calls this when a mouse press and its release both land on this object's collider, so
	/// the object needs a collider for any case here to run. A name that matches no case does
	/// nothing.
	/// </summary>
	void OnMouseUpAsButton()
    {
        // Each row has two cases. BuildBuyN pays the money price at once; BuildAdN shows a
        // rewarded video and pays the video price only after it finishes.
        switch (gameObject.name)
        {
		
		// 1
        case "BuildBuy1":	
		// Row 1 has no vehicle prerequisite, only the money check. If money is short the click
		// does nothing, not even the animation.
		if (World.money>=World.count.getBuildPrice1())
		{       
			// The click sound lives on the TopText object and plays only when World.sound is 1.
			if (World.sound==1)
	        GameObject.Find("TopText").GetComponent<AudioSource>().Play();
		
	        gameObject.GetComponent<Animation>().Play();  
		  
			// Order matters: the price is read for the current count before the counter is
			// incremented, so the player pays the pre-purchase price.
			World.money-=World.count.getBuildPrice1();
		  
		    World.count.Build1++;
			
			// SaveBuild runs right after the increment and before any label is touched.
			World.count.SaveBuild();
			
			t1.text=System.Convert.ToString(World.count.Build1);
     
			// Re-read after the increment, so the label shows what getBuildPrice1 returns for the
			// new count, which is what the next click will charge.
			price1.text=World.count.pricetxt(World.count.getBuildPrice1());

			ad1.text=World.count.pricetxt(System.Convert.ToInt64(World.count.getBuildPrice1()*World.k));

		    // The BuildingUpdate component on the Builds object is told about every completed
		    // purchase, on both the money and the video path.
		    GameObject.Find("Builds").GetComponent<BuildingUpdate>().sec();
		} 
		break;

		// Video path for row 1.
		case "BuildAd1":	
		// The affordability check uses the video price (price times World.k) and runs before the
		// video; the money is only taken later, inside the callback.
		if (World.money>=World.count.getBuildPrice1() * World.k)
		{
	        gameObject.GetComponent<Animation>().Play();	
			// If no rewarded video is ready, only the button animation plays and nothing is
			// bought.
			if (Advertisement.IsReady("rewardedVideo"))
			{
			// The callback runs when the ad ends. Only a Finished result buys the building, so
			// skipped or failed videos leave money and counters unchanged.
			var options = new ShowOptions { resultCallback = result => {
				if(result == ShowResult.Finished) {
			// The price is recomputed at callback time and passed through Convert.ToInt64, which
			// rounds a fractional product rather than truncating it: 101 × 1.5 = 151.5 becomes
			// 152.
			World.money-=System.Convert.ToInt64(World.count.getBuildPrice1() * World.k);
		  
		    World.count.Build1++;
			
			World.count.SaveBuild();
			
			t1.text=System.Convert.ToString(World.count.Build1);
     
			price1.text=World.count.pricetxt(World.count.getBuildPrice1());

			ad1.text=World.count.pricetxt(System.Convert.ToInt64(World.count.getBuildPrice1()*World.k));

		    GameObject.Find("Builds").GetComponent<BuildingUpdate>().sec();
					}
			}};
			// Show starts the ad and returns at once; the purchase happens later, in the callback
			// set above.
			Advertisement.Show("rewardedVideo", options);
			}
		} 
		break;
       
	   
	   
	   // 2
		
		case "BuildBuy2":	
		if (World.money>=World.count.getBuildPrice2())
		{   
		  // Row 2 also needs ten taxis, the same condition updateInfo uses to colour its bonus
		  // line. With fewer, a click with enough money still does nothing.
		  if (World.count.Taxi >= 10)
		     {    
	        if (World.sound==1)
	        GameObject.Find("TopText").GetComponent<AudioSource>().Play();
		
	        gameObject.GetComponent<Animation>().Play();  
		  
			World.money-=World.count.getBuildPrice2();
		  
		    World.count.Build2++;
			
			World.count.SaveBuild();
			
			t2.text=System.Convert.ToString(World.count.Build2);
     
			price2.text=World.count.pricetxt(World.count.getBuildPrice2());

			ad2.text=World.count.pricetxt(System.Convert.ToInt64(World.count.getBuildPrice2()*World.k));

		    GameObject.Find("Builds").GetComponent<BuildingUpdate>().sec();
           }
		} 
		break;

		case "BuildAd2":	
		if (World.money>=World.count.getBuildPrice2() * World.k)
		{
		 // In the video path the taxi check comes before the animation, so a locked row gives no
		 // feedback at all.
		 if (World.count.Taxi >= 10)   
		 {
	        gameObject.GetComponent<Animation>().Play();	
			if (Advertisement.IsReady("rewardedVideo"))
			{
			var options = new ShowOptions { resultCallback = result => {
				if(result == ShowResult.Finished) {
			World.money-=System.Convert.ToInt64(World.count.getBuildPrice2() * World.k);
		  
		    World.count.Build2++;
			
			World.count.SaveBuild();
			
			t2.text=System.Convert.ToString(World.count.Build2);
     
			price2.text=World.count.pricetxt(World.count.getBuildPrice2());

			ad2.text=World.count.pricetxt(System.Convert.ToInt64(World.count.getBuildPrice2()*World.k));

		    GameObject.Find("Builds").GetComponent<BuildingUpdate>().sec();
					}
			}};
			Advertisement.Show("rewardedVideo", options);
			}
		} 
		}
		break;
       
		
		
		
		
		// 3

		case "BuildBuy3":	
		if (World.money>=World.count.getBuildPrice3())
		{   
		  // Row 3 requires ten Prokat, the condition behind its bonus line in updateInfo.
		  if (World.count.Prokat >= 10)
		     {    
	        if (World.sound==1)
	        GameObject.Find("TopText").GetComponent<AudioSource>().Play();
		
	        gameObject.GetComponent<Animation>().Play();  
		  
			World.money-=World.count.getBuildPrice3();
		  
		    World.count.Build3++;
			
			World.count.SaveBuild();
			
			t3.text=System.Convert.ToString(World.count.Build3);
     
			price3.text=World.count.pricetxt(World.count.getBuildPrice3());

			ad3.text=World.count.pricetxt(System.Convert.ToInt64(World.count.getBuildPrice3()*World.k));

		    GameObject.Find("Builds").GetComponent<BuildingUpdate>().sec();
           }
		} 
		break;

		case "BuildAd3":	
		if (World.money>=World.count.getBuildPrice3() * World.k)
		{
		 if (World.count.Prokat >= 10)   
		 {
	        gameObject.GetComponent<Animation>().Play();	
			if (Advertisement.IsReady("rewardedVideo"))
			{
			var options = new ShowOptions { resultCallback = result => {
				if(result == ShowResult.Finished) {
			World.money-=System.Convert.ToInt64(World.count.getBuildPrice3() * World.k);
		  
		    World.count.Build3++;
			
			World.count.SaveBuild();
			
			t3.text=System.Convert.ToString(World.count.Build3);
     
			price3.text=World.count.pricetxt(World.count.getBuildPrice3());

			ad3.text=World.count.pricetxt(System.Convert.ToInt64(World.count.getBuildPrice3()*World.k));

		    GameObject.Find("Builds").GetComponent<BuildingUpdate>().sec();
					}
			}};
			Advertisement.Show("rewardedVideo", options);
			}
		} 
		}
		break;
       
		
		
		
		
		//4 

		case "BuildBuy4":	
		if (World.money>=World.count.getBuildPrice4())
		{   
		  // Row 4 requires ten Troll, the condition behind its bonus line in updateInfo.
		  if (World.count.Troll >= 10)
		     {    
	        if (World.sound==1)
	        GameObject.Find("TopText").GetComponent<AudioSource>().Play();
		
	        gameObject.GetComponent<Animation>().Play();  
		  
			World.money-=World.count.getBuildPrice4();
		  
		    World.count.Build4++;
			
			World.count.SaveBuild();
			
			t4.text=System.Convert.ToString(World.count.Build4);
     
			price4.text=World.count.pricetxt(World.count.getBuildPrice4());
			
			ad4.text=World.count.pricetxt(System.Convert.ToInt64(World.count.getBuildPrice4()*World.k));

		    GameObject.Find("Builds").GetComponent<BuildingUpdate>().sec();
           }
		} 
		break;

		case "BuildAd4":	
		if (World.money>=World.count.getBuildPrice4() * World.k)
		{
		 if (World.count.Troll >= 10)   
		 {
	        gameObject.GetComponent<Animation>().Play();	
			if (Advertisement.IsReady("rewardedVideo"))
			{
			var options = new ShowOptions { resultCallback = result => {
				if(result == ShowResult.Finished) {
			World.money-=System.Convert.ToInt64(World.count.getBuildPrice4() * World.k);
		  
		    World.count.Build4++;
			
			World.count.SaveBuild();
			
			t4.text=System.Convert.ToString(World.count.Build4);
     
			price4.text=World.count.pricetxt(World.count.getBuildPrice4());

			ad4.text=World.count.pricetxt(System.Convert.ToInt64(World.count.getBuildPrice4()*World.k));

		    GameObject.Find("Builds").GetComponent<BuildingUpdate>().sec();
					}
			}};
			Advertisement.Show("rewardedVideo", options);
			}
		} 
		}
		break;
       
	   
	   
	   
	   
	   // 5

		case "BuildBuy5":	
		if (World.money>=World.count.getBuildPrice5())
		{   
		  // Row 5 requires both Bus and Microbus at ten or more.
		  if (World.count.Bus >= 10 && World.count.Microbus >= 10)
		     {    
	        if (World.sound==1)
	        GameObject.Find("TopText").GetComponent<AudioSource>().Play();
		
	        gameObject.GetComponent<Animation>().Play();  
		  
			World.money-=World.count.getBuildPrice5();
		  
		    World.count.Build5++;
			
			World.count.SaveBuild();
			
			t5.text=System.Convert.ToString(World.count.Build5);
     
			price5.text=World.count.pricetxt(World.count.getBuildPrice5());

			ad5.text=World.count.pricetxt(System.Convert.ToInt64(World.count.getBuildPrice5()*World.k));

		    GameObject.Find("Builds").GetComponent<BuildingUpdate>().sec();
           }
		} 
		break;

		case "BuildAd5":	
		if (World.money>=World.count.getBuildPrice5() * World.k)
		{
		 // Both the money and vehicle checks run at the click; the callback itself only tests the
		 // ad result before deducting.
		 if (World.count.Bus >= 10 && World.count.Microbus >= 10)   
		 {
	        gameObject.GetComponent<Animation>().Play();	
			if (Advertisement.IsReady("rewardedVideo"))
			{
			var options = new ShowOptions { resultCallback = result => {
				if(result == ShowResult.Finished) {
			World.money-=System.Convert.ToInt64(World.count.getBuildPrice5() * World.k);
		  
		    World.count.Build5++;
			
			World.count.SaveBuild();
			
			t5.text=System.Convert.ToString(World.count.Build5);
     
			price5.text=World.count.pricetxt(World.count.getBuildPrice5());

			ad5.text=World.count.pricetxt(System.Convert.ToInt64(World.count.getBuildPrice5()*World.k));

		    GameObject.Find("Builds").GetComponent<BuildingUpdate>().sec();
					}
			}};
			// As in the other rows, this returns before the video ends; row 5's labels update
			// inside the callback.
			Advertisement.Show("rewardedVideo", options);
			}
		} 
		}
		break;

		}
        
    }
	
}
