/*
 * Offers a watch-a-video repair for owned armour and helmets in the store, driving the button and
 * its labels from shared Stuff flags each frame. Update shows or hides the button, and while no
 * repair video is pending it calls CheckifNeedRepair, which maps the selected item to a stock slot
 * and asks CalculateVideoAmount for the label and target value. A click starts the video and
 * raises Stuff.video_repair_armor. Once Stuff.videoAd_closed is seen, ResetButton lowers that flag
 * three seconds later, or once another ad is ready. The next CheckifNeedRepair then writes
 * repaired_amount into the slot of the item the video was watched for if
 * Stuff.vidrepair_armor_complete is set, and Done clears that flag so the repair lands once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class repair_button_video_control : MonoBehaviour {


	/// <summary>
	/// Filled from a fixed scene path in Start when left empty in the inspector; its selected_item
	/// and upgradebutton drive every decision in this class.
	/// </summary>
	public store_database database_store;
	public GameObject watchvideo_button;
	
	public UILabel video_amount;
	public UILabel watch_video;
	public UILabel repair_title;
	
	/// <summary>
	/// Thresholds at 65, 40 and 15 percent of the item's maximum, rewritten by every
	/// CalculateVideoAmount call.
	/// </summary>
	public float hp_65;
	public float hp_40;
	public float hp_15;
	
	/// <summary>
	/// Repair targets at 75, 50 and 25 percent of the maximum; repaired_amount takes one of these
	/// or the maximum itself.
	/// </summary>
	public float hp_75;
	public float hp_50;
	public float hp_25;
	public float repaired_amount;
	/// <summary>
	/// The item selected when the repair video was started; the earned repair goes to it.
	/// </summary>
	public string video_item;

	//===============================================================================
	//===============================================================================
	
	
	//===============================================================================
	//===============================================================================
	public virtual void Start () {
	
		if(!database_store) database_store = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot").GetComponent(typeof(store_database)) as store_database;
	}
	//===============================================================================
	//===============================================================================
	//===============================================================================
	public virtual void Update () {
	

		
		//&&&&&&&&&&&&ARMOR&&&&&&&&&&&
		//&&&&&&&&&&&&ARMOR&&&&&&&&&&&
		//&&&&&&&&&&&&ARMOR&&&&&&&&&&&
		//&&&&&&&&&&&&ARMOR&&&&&&&&&&&
		
		//======================================
		//ARMOR_WATCHVIDEO
		//======================================
		if(Stuff.store_category=="button_armor" || Stuff.store_category=="button_helmets") if(Stuff.is_videoAd_ready){
		
			// Within the armour and helmet categories, the button is offered only while the
			// store's upgrade button is active.
			if(database_store.upgradebutton.activeSelf){
			
				watchvideo_button.SetActive(true);
				
					// While no repair video is pending, the repair check and labels are refreshed
					// every frame, so a newly selected item updates the count at once. While a
					// video is pending, the labels show loading text instead.
					if(!Stuff.video_repair_armor){ 
					
						CheckifNeedRepair();
	
						repair_title.text = Language.Get("STORE_REPAIR");
						watch_video.text =  Language.Get("WATCH_VIDEO");
					}else{
						repair_title.text = "";
						watch_video.text = Language.Get("LOAD_SCREEN_LOADING");
						video_amount.text = "";
					}
			
			}else{ 
				
				watchvideo_button.SetActive(false);
				
			}
		}else{
			// This else pairs with the inner is_videoAd_ready test, not the category test. It
			// hides the button only when an armour or helmet category is open without a ready ad;
			// in any other category this method leaves the button as it was.
			watchvideo_button.SetActive(false);			
		}
		
		//======================================
		//ARMOR_CLOSED
		//======================================
	
		if(Stuff.videoAd_closed){
		
			// The flag is cleared before the coroutine starts, so a close starts ResetButton once
			// rather than every frame.
			Stuff.videoAd_closed = false;
			
			StartCoroutine(ResetButton());
			
		}
	}
	//===============================================================================
	
	
	//===============================================================================
	
	public virtual void CheckifNeedRepair(){
	// Each branch matches one item identifier to a fixed array index and maximum. Armour slots
	// count only when their bought-check value is 87, helmet slots when it is 95. Otherwise, and
	// for an unmatched identifier, nothing is computed and video_amount keeps its last text.
	string whatweapon = Stuff.vidrepair_armor_complete ? video_item : database_store.selected_item;
		
		
	    //=======LINK_ITEM_TO_ID<---
		//---------------------------------
	    //=======LINK_ITEM_TO_ID--->	
	    //---------------------------------

		if (whatweapon=="7645875"){
			
			// Example: slot 0 at 50 of 100 sets the label to 2 and repaired_amount to 75. If the
			// completion flag is up, the slot becomes 75 and Done lowers the flag, so the next
			// frame does not repeat the write.
			if (Stuff.armor_bought_check[0]==87) {
		
				CalculateVideoAmount(Stuff.armor_store_stock[0],100);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.armor_store_stock[0] = repaired_amount;
			    	Done();
			    }
		 	}
		}else if (whatweapon=="265768"){
			
			if (Stuff.armor_bought_check[1]==87) {
		
			    CalculateVideoAmount(Stuff.armor_store_stock[1],140);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.armor_store_stock[1] = repaired_amount;
			    	Done();
			    }
		 	}
			
		}else if (whatweapon=="6846437"){
		
			if (Stuff.armor_bought_check[2]==87) {
		
				CalculateVideoAmount(Stuff.armor_store_stock[2],200);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.armor_store_stock[2] = repaired_amount;
			    	Done();
			    }
		 	}
			
		}else if (whatweapon=="89458"){
			
			if (Stuff.armor_bought_check[3]==87) {
		
				CalculateVideoAmount(Stuff.armor_store_stock[3],250);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.armor_store_stock[3] = repaired_amount;
			    	Done();
			    }
		 	}

		}else if (whatweapon=="24362754"){
			
			if (Stuff.armor_bought_check[4]==87) {
		
				CalculateVideoAmount(Stuff.armor_store_stock[4],300);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.armor_store_stock[4] = repaired_amount;
			    	Done();
			    }
		 	}
			
		}else if (whatweapon=="43218907"){
			
			if (Stuff.armor_bought_check[5]==87) {
		
				CalculateVideoAmount(Stuff.armor_store_stock[5],360);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.armor_store_stock[5] = repaired_amount;
			    	Done();
			    }
		 	}
			
		}else if (whatweapon=="1835781"){
			
			if (Stuff.armor_bought_check[6]==87) {
		
				CalculateVideoAmount(Stuff.armor_store_stock[6],400);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.armor_store_stock[6] = repaired_amount;
			    	Done();
			    }
		 	}
			
		}else if (whatweapon=="5464334"){
			
			if (Stuff.armor_bought_check[7]==87) {
		
				CalculateVideoAmount(Stuff.armor_store_stock[7],550);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.armor_store_stock[7] = repaired_amount;
			    	Done();
			    }
		 	}
			
		}else if (whatweapon=="16576854"){
			
			if (Stuff.armor_bought_check[8]==87) {
		
				CalculateVideoAmount(Stuff.armor_store_stock[8],750);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.armor_store_stock[8] = repaired_amount;
			    	Done();
			    }
		 	}
		}else if (whatweapon=="3645784"){
				
			if (Stuff.armor_bought_check[9]==87) {
		
				CalculateVideoAmount(Stuff.armor_store_stock[9],1000);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.armor_store_stock[9] = repaired_amount;
			    	Done();
			    }
		 	}
			
		}else if (whatweapon=="51765343"){
			
			if (Stuff.armor_bought_check[10]==87) {
		
				CalculateVideoAmount(Stuff.armor_store_stock[10],1500);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.armor_store_stock[10] = repaired_amount;
			    	Done();
			    }
		 	}
			
		
		
		// ==============================================
		// ==============================================
		// HELMETS
		// ==============================================
		// ==============================================
		
		}else if (whatweapon=="8097443"){
			
			// Helmet branches repeat the armour pattern on helmet_store_stock and
			// helmet_bought_check, but they read and clear the same Stuff.vidrepair_armor_complete
			// flag.
			if (Stuff.helmet_bought_check[0]==95) {
		
				CalculateVideoAmount(Stuff.helmet_store_stock[0],100);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.helmet_store_stock[0] = repaired_amount;
			    	Done();
			    }
		 	}
		}else if (whatweapon=="907434"){
			
			if (Stuff.helmet_bought_check[1]==95) {
		
			    CalculateVideoAmount(Stuff.helmet_store_stock[1],160);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.helmet_store_stock[1] = repaired_amount;
			    	Done();
			    }
		 	}
			
		}else if (whatweapon=="135475"){
		
			if (Stuff.helmet_bought_check[2]==95) {
		
				CalculateVideoAmount(Stuff.helmet_store_stock[2],200);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.helmet_store_stock[2] = repaired_amount;
			    	Done();
			    }
		 	}
			
		}else if (whatweapon=="3165423"){
			
			if (Stuff.helmet_bought_check[3]==95) {
		
				CalculateVideoAmount(Stuff.helmet_store_stock[3],250);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.helmet_store_stock[3] = repaired_amount;
			    	Done();
			    }
		 	}

		}else if (whatweapon=="25724754"){
			
			if (Stuff.helmet_bought_check[4]==95) {
		
				CalculateVideoAmount(Stuff.helmet_store_stock[4],275);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.helmet_store_stock[4] = repaired_amount;
			    	Done();
			    }
		 	}
			
		}else if (whatweapon=="42657"){
			
			if (Stuff.helmet_bought_check[5]==95) {
		
				CalculateVideoAmount(Stuff.helmet_store_stock[5],300);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.helmet_store_stock[5] = repaired_amount;
			    	Done();
			    }
		 	}
			
		}else if (whatweapon=="5437365"){
			
			if (Stuff.helmet_bought_check[6]==95) {
		
				CalculateVideoAmount(Stuff.helmet_store_stock[6],300);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.helmet_store_stock[6] = repaired_amount;
			    	Done();
			    }
		 	}
			
		}else if (whatweapon=="452643"){
			
			if (Stuff.helmet_bought_check[7]==95) {
		
				CalculateVideoAmount(Stuff.helmet_store_stock[7],300);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.helmet_store_stock[7] = repaired_amount;
			    	Done();
			    }
		 	}
			
		}else if (whatweapon=="5472241"){
			
			if (Stuff.helmet_bought_check[8]==95) {
		
				CalculateVideoAmount(Stuff.helmet_store_stock[8],350);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.helmet_store_stock[8] = repaired_amount;
			    	Done();
			    }
		 	}
			
		}else if (whatweapon=="6125734"){
			
			if (Stuff.helmet_bought_check[9]==95) {
		
				CalculateVideoAmount(Stuff.helmet_store_stock[9],400);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.helmet_store_stock[9] = repaired_amount;
			    	Done();
			    }
		 	}
			
		}else if (whatweapon=="367424"){
			
			if (Stuff.helmet_bought_check[10]==95) {
		
				CalculateVideoAmount(Stuff.helmet_store_stock[10],450);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.helmet_store_stock[10] = repaired_amount;
			    	Done();
			    }
		 	}
			
		}else if (whatweapon=="528275"){
			
			if (Stuff.helmet_bought_check[11]==95) {
		
				CalculateVideoAmount(Stuff.helmet_store_stock[11],500);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.helmet_store_stock[11] = repaired_amount;
			    	Done();
			    }
		 	}
		
		}else if (whatweapon=="2863624"){
			
			if (Stuff.helmet_bought_check[12]==95) {
		
				CalculateVideoAmount(Stuff.helmet_store_stock[12],550);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.helmet_store_stock[12] = repaired_amount;
			    	Done();
			    }
		 	}
		}else if (whatweapon=="13890257"){
			
			if (Stuff.helmet_bought_check[13]==95) {
		
				CalculateVideoAmount(Stuff.helmet_store_stock[13],650);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.helmet_store_stock[13] = repaired_amount;
			    	Done();
			    }
		 	}

		}else if (whatweapon=="891574"){
			if (Stuff.helmet_bought_check[14]==95) {
		
				CalculateVideoAmount(Stuff.helmet_store_stock[14],800);
			    if(Stuff.vidrepair_armor_complete){
			    	Stuff.helmet_store_stock[14] = repaired_amount;
			    	Done();
			    }
		 	}


		}
		
		
	}//end		
	//===============================================================================
	//===============================================================================
	
	public virtual void CalculateVideoAmount(float hp_current, float hp_max){
		
		

			
			// Worked for a maximum of 140: thresholds 91, 56 and 21, targets 105, 70 and 35.
			hp_65 = hp_max*0.65f;
			hp_40 = hp_max*0.40f;
			hp_15 = hp_max*0.15f;
			hp_75 = hp_max*0.75f;
			hp_50 = hp_max*0.50f;
			hp_25 = hp_max*0.25f;
			
			
	       	
	       	// Bands are tested from the top, so with 140: current 100 gives label 1 and 140, 60
	       	// gives 2 and 105, 30 gives 3 and 70, 10 gives 4 and 35. A value exactly on a
	       	// threshold falls into the lower band, so 91 gives 2. Each target lies above its
	       	// band's top, so the result never lowers a value at or below the maximum.
	       	if(hp_current > hp_65){
	       		
	       		video_amount.text = "1";
	       		repaired_amount = hp_max;
	       		
	       	}else if(hp_current > hp_40){
	       	
	       		video_amount.text = "2";
	       		repaired_amount = hp_75;
	       		
	       	}else if(hp_current > hp_15){
	       	
	       		video_amount.text = "3";
	       		repaired_amount = hp_50;
	       		
	       	}else{
	       		
	       		video_amount.text = "4";
	       		repaired_amount = hp_25;
	       	}
       	
	}
	//===============================================================================
	//===============================================================================
	//===============================================================================
	//===============================================================================
	//===============================================================================
	
	public virtual void RepairButton_Clicked(){
		
		//IF VIDEO IS READY
		//=====================================
		//---------------------
			
		Stuff.video_revive = false;
				
		// Stuff.video_revive is lowered even when no ad is ready; in that case the click changes
		// nothing else.
		if(Stuff.is_videoAd_ready){
		
			// Raising this before ShowVideo makes Update switch to loading text and hold the
			// repair check until ResetButton lowers it.
			Stuff.video_repair_armor = true;
			video_item = database_store.selected_item;
			UnityAds_Control.ShowVideo();		

		}
	}
	
	//===============================================================================
	//===============================================================================

	public virtual void Done(){
		
		// Lowering the completion flag is what stops CheckifNeedRepair from writing the repair
		// again on later frames. It also sets animate_star to 2 in the shared Stuff state.
		Stuff.vidrepair_armor_complete = false;
		Stuff.animate_star = 2;
	}
	
	//===============================================================================
	//===============================================================================

	public virtual IEnumerator ResetButton(){
	
		// WaitForSeconds counts scaled game time, so this wait stretches with Time.timeScale.
		yield return new WaitForSeconds(3);
		
		// If no ad is ready by then, video_repair_armor stays raised until one is.
		while(!Stuff.is_videoAd_ready) yield return null;
		Stuff.video_repair_armor = false;
	}
}
