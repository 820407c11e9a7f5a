/*
 * Runs the vehicle store screen. It cycles through vehicle objects by a static index, shows each
 * one's owned or locked state, price and fixed stat values, and buys vehicles with cash kept in
 * data_utility.instance. Start registers the component and defers Delay_Start, which restores the
 * saved vehicle index and chooses between the store panel and the level screen. Ownership flags,
 * cash and the selected vehicle live in data_utility and are written to disk after each change. A
 * rewarded video path shows an animated loading text and adds 1000 cash through grant_reward.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Store_Manager : MonoBehaviour 
{
	public static Store_Manager st_manager;

	public int redCar_price=1;
	/// <summary>
	/// blue_Car_price is the price for slot 1 and blueCar_price for slot 2; only the underscore
	/// sets them apart.
	/// </summary>
	public int blue_Car_price=1;
	public int blueCar_price=1;
	public int whiteMetalCar_price=1;
	public int MetalCar_price=1;
	public int redMetalCar_price=1;
	public int blueCarAdv_price=1;
	public int greenCarAdv_price=1;

	public GameObject[] all_vehicles;
	public GameObject current_vehicle;
	public GameObject next;
	public GameObject previous;
	public GameObject buy;
	public GameObject start;

	public GameObject rewarded_dialogue;
	public GameObject notEnough_cashPanel;

	public GameObject Store_panel;

	public GameObject levelScreen;

	public Text total_cash;
	public Text vehicle_price;

	/// <summary>
	/// Static, so it keeps its value across scene loads. It indexes both all_vehicles and
	/// vehicle_dots, so each array needs an entry for every slot that can be reached.
	/// </summary>
	public static int current_vehicle_no;
	public static string selected_level;

	int total_vehicles;
	public Image[] vehicle_dots;

	/// <summary>
	/// Working copy of the saved cash, used only inside purchase_car.
	/// </summary>
	int current_Cash;

	public Slider power_Slider;
	public Slider speed_slider;
	public Slider brake_slider;
	public Slider grip_Slider;
	public static bool showAdmobOnce=true;

	public Text loading_text_1;
	public Text loading_text_2;
	/// <summary>
	/// Stays null until Delay_Start or loadingVideo_text assigns it, and set_loading_text
	/// dereferences it without a check.
	/// </summary>
	private Text loading_text;
	//-----------------------------------------------
	void Awake()
	{
		// Cached once here; next_button and Delay_Start compare the index against total_vehicles -
		// 1 to decide when to hide the next button.
		total_vehicles = all_vehicles.Length;

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		hide_Banner();
	}
	//---------------------------------------
	void Start () 
	{
		st_manager = this;

		// Invoke finds the method by its name string, so renaming Delay_Start silently stops the
		// deferred setup.
		Invoke ("Delay_Start", 0.1f);
	}
	//-----------------------------------------------
	void Delay_Start()
	{
		// The saved index is used directly; a saved value outside all_vehicles throws on the next
		// line.
		current_vehicle_no=data_utility.instance.cVehicle_No;

		current_vehicle = all_vehicles[current_vehicle_no];
		current_vehicle.SetActive (true);
		// For an owned vehicle this also writes the index back as the selected vehicle and saves.
		check_Available_Car ();
		// The last car opens with next hidden, as next_button leaves it.
		if(current_vehicle_no>=total_vehicles-1)
		{
			button_status(next,false);
		}
		// Cash text is filled a further 0.2 s later through another name-based Invoke.
		Invoke("show_cash",0.2f);

		loading_text=loading_text_1;

		change_dot();

		// The static flag set elsewhere decides whether the screen opens on level selection,
		// together with the large native ad, or on the store itself.
		if(Game_Manager.isLevelShow)
		{
			levelScreen.SetActive(true);
			Store_panel.SetActive(false);
			PlaySound.instance.PlayButtonSound();
			show_NativeLarge();
		}
		else
		{
			if(levelScreen)
			{
				levelScreen.SetActive(false);
			}
			
			if(Store_panel)
			{
				Store_panel.SetActive(true);
			}
		}
	}
	//------------------------------------
	void change_dot()
	{
		foreach (Image doty in vehicle_dots)

		{
			// Compares object references, so exactly the dot at the current index turns white.
			// With index 2, the third dot is white and the rest are grey.
			if (doty == vehicle_dots [current_vehicle_no])
			{
				doty.color = Color.white;
			}
			else
			{
				doty.color = Color.gray;
			}
		}
	}
	//------------------------------
	void Update()
	{
		// Escape closes the topmost layer first, in this order: reward dialogue, not-enough-cash
		// panel, level screen. If none is open, it goes back to the Menu scene.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(rewarded_dialogue.activeInHierarchy)
			{
				close_rewarded_dialogue();
			}
			else if(notEnough_cashPanel.activeSelf)
			{
				close_notEnough_cashPanel();
			}
			else if(levelScreen.activeInHierarchy)
			{
				levelScreen.SetActive(false);
				Store_panel.SetActive(true);
				hide_NativeLarge();
			}
			else
			{
				back();
			}

		}
	}
	//---------------------------------------
	public void back()
	{
		Application.LoadLevel("Menu");

		PlaySound.instance.PlayButtonSound();
	}
	//------------------------------
	public void next_button()
	{
		// There is no upper bound check. The last slot is protected only by hiding the next
		// button: with 8 vehicles, moving from 6 to 7 makes 7 >= 7 and hides it.
		current_vehicle_no++;

		if(current_vehicle_no>=total_vehicles-1)
		{
			button_status(next,false);
		}

		button_status(previous,true);

		switch_vehicle();

		change_dot();

		PlaySound.instance.PlayButtonSound();
	}
	//------------------------------
	public void previous_button()
	{
		// Moving from 1 to 0 makes 0 <= 0, which hides the previous button; next is shown again
		// because a later slot now exists.
		current_vehicle_no--;

		if(current_vehicle_no<=0)
		{
			button_status(previous,false);
		}

		button_status(next,true);

		switch_vehicle ();

		change_dot();

		PlaySound.instance.PlayButtonSound();
	}
	//------------------------------
	void switch_vehicle()
	{
		// Refreshes the buttons, price and sliders for the new index before the objects are
		// swapped.
		check_Available_Car();

		// Only the vehicle at the current index stays active; every other one is deactivated.
		foreach (GameObject vehicle in all_vehicles)

		{
			if (vehicle == all_vehicles [current_vehicle_no])
			{
				vehicle.SetActive (true);
			}
			else
			{
				vehicle.SetActive (false);
			}
		}
	}
	//-------------------------------
	public void Start_level()
	{
		// Back_To_Store is the inverse of this method: it hides the level screen, shows the store
		// and hides the same native ad.
		if(levelScreen)
		{
           levelScreen.SetActive(true);
 		}

	    if(Store_panel)
		{
		   Store_panel.SetActive(false);
		}
	

		PlaySound.instance.PlayButtonSound();

		show_NativeLarge();
	}
	//-------------------------------------
	void  show_admob_int()
	{
		AdsManager.Instance.ShowInterstitail ();
	}
	//------------------------------
	void  show_Banner()
	{
		AdsManager.Instance.showBanner ();
	}
	//------------------------------
	void hide_Banner()
	{
		AdsManager.Instance.hideBanner ();
	}
	//-------------------------------
	void show_NativeLarge()
	{
		AdsManager.Instance.showNativeAds ("large");
	}
	//------------------------------
	void hide_NativeLarge()
	{
		AdsManager.Instance.hideLargeNativeAd ();
	}
    //------------------------------
	void start_loading()
	{
		// Falls back to the scene named Level1 when no level has been chosen.
		if(selected_level==null)
		{
			selected_level="Level1";
		} 

		Application.LoadLevel(selected_level);
	}
	//-----------------------------------------

	void check_Available_Car()
	{
		// For each slot 0–7, an owned flag of 1 hides buy, shows start, clears the price, and
		// saves that slot as the selected vehicle. This means browsing to an owned car makes it
		// the saved choice. For a locked slot, buy and the price are shown and start is hidden.
		// Slot 0 has no locked branch and never touches the previous button, so those keep their
		// earlier state. An index outside 0–7 matches no case and changes nothing.
		switch (current_vehicle_no)
		{
		case 0:
			
			if(data_utility.instance.redCar==1)
			{
				button_status (buy, false);
				button_status (start, true);

				if(vehicle_price)
				{
					vehicle_price.text = string.Empty; 
				}

				data_utility.instance.cVehicle_No=0;
				data_utility.instance.save_data();
			}

			// Stats are fixed per slot and rise with the slot; for example, power goes from 0.5 at
			// slot 0 to 0.9 at slot 7. How they display depends on each slider's own range.
			statistics_val(power_Slider,0.5f);
			statistics_val(speed_slider,0.4f);
			statistics_val(brake_slider,0.35f);
			statistics_val(grip_Slider,0.35f);
			
			break;

		case 1:
			
			if(data_utility.instance.blueCar_==1)
			{
				button_status (buy, false);
				button_status (start, true);

				if(vehicle_price)
				{
					vehicle_price.text = string.Empty; 
				}

				data_utility.instance.cVehicle_No=1;
				data_utility.instance.save_data();
			}
			else
			{
				button_status (buy, true);
				button_status (start, false);

				if(vehicle_price)
				{
					// Concatenating with string.Empty turns the int price into text, so a price of
					// 1 shows as "1".
					vehicle_price.text = blue_Car_price+string.Empty; 
				}
			}

			statistics_val(power_Slider,0.55f);
			statistics_val(speed_slider,0.5f);
			statistics_val(brake_slider,0.4f);
			statistics_val(grip_Slider,0.35f);

			// Slots 1–7 always re-show the previous button, since a lower slot exists.
			button_status (previous, true);
			
			break;

		case 2:
			
			if(data_utility.instance.blueCar==1)
			{
				button_status (buy, false);
				button_status (start, true);

				if(vehicle_price)
				{
					vehicle_price.text = string.Empty; 
				}

				data_utility.instance.cVehicle_No=2;
				data_utility.instance.save_data();
			}
			else
			{
				button_status (buy, true);
				button_status (start, false);

				if(vehicle_price)
				{
					vehicle_price.text = blueCar_price+string.Empty; 
				}
			}

			statistics_val(power_Slider,0.6f);
			statistics_val(speed_slider,0.6f);
			statistics_val(brake_slider,0.5f);
			statistics_val(grip_Slider,0.4f);

			button_status (previous, true);
			
			break;

		case 3:
			
			if(data_utility.instance.whiteMetalCar==1)
			{
				button_status (buy, false);
				button_status (start, true);

				if(vehicle_price)
				{
					vehicle_price.text = string.Empty; 
				}

				data_utility.instance.cVehicle_No=3;
				data_utility.instance.save_data();
			}
			else
			{
				button_status (buy, true);
				button_status (start, false);

				if(vehicle_price)
				{
					vehicle_price.text = whiteMetalCar_price+string.Empty; 
				}
			}

			statistics_val(power_Slider,0.65f);
			statistics_val(speed_slider,0.7f);
			statistics_val(brake_slider,0.6f);
			statistics_val(grip_Slider,0.45f);

			button_status (previous, true);
			
			break;

		case 4:
			
			if(data_utility.instance.MetalCar==1)
			{
				button_status (buy, false);
				button_status (start, true);

				if(vehicle_price)
				{
					vehicle_price.text = string.Empty; 
				}

				data_utility.instance.cVehicle_No=4;
				data_utility.instance.save_data();
			}
			else
			{
				button_status (buy, true);
				button_status (start, false);

				if(vehicle_price)
				{
					vehicle_price.text = MetalCar_price+string.Empty; 
				}
			}

			statistics_val(power_Slider,0.7f);
			statistics_val(speed_slider,0.75f);
			statistics_val(brake_slider,0.6f);
			statistics_val(grip_Slider,0.5f);

			button_status (previous, true);
			
			break;

		case 5:
			
			if(data_utility.instance.redMetalCar==1)
			{
				button_status (buy, false);
				button_status (start, true);

				if(vehicle_price)
				{
					vehicle_price.text = string.Empty; 
				}

				data_utility.instance.cVehicle_No=5;
				data_utility.instance.save_data();
			}
			else
			{
				button_status (buy, true);
				button_status (start, false);

				if(vehicle_price)
				{
					vehicle_price.text = redMetalCar_price+string.Empty; 
				}
			}

			statistics_val(power_Slider,0.75f);
			statistics_val(speed_slider,0.8f);
			statistics_val(brake_slider,0.5f);
			statistics_val(grip_Slider,0.6f);

			button_status (previous, true);
			
			break;

		case 6:
			
			if(data_utility.instance.blueCarAdv==1)
			{
				button_status (buy, false);
				button_status (start, true);

				if(vehicle_price)
				{
					vehicle_price.text = string.Empty; 
				}

				data_utility.instance.cVehicle_No=6;
				data_utility.instance.save_data();
			}
			else
			{
				button_status (buy, true);
				button_status (start, false);

				if(vehicle_price)
				{
					vehicle_price.text = blueCarAdv_price+string.Empty; 
				}
			}

			statistics_val(power_Slider,0.85f);
			statistics_val(speed_slider,0.9f);
			statistics_val(brake_slider,0.7f);
			statistics_val(grip_Slider,0.8f);

			button_status (previous, true);
			
			break;

		case 7:
			
			if(data_utility.instance.greenCarAdv==1)
			{
				button_status (buy, false);
				button_status (start, true);

				if(vehicle_price)
				{
					vehicle_price.text = string.Empty; 
				}

				data_utility.instance.cVehicle_No=7;
				data_utility.instance.save_data();
			}
			else
			{
				button_status (buy, true);
				button_status (start, false);

				if(vehicle_price)
				{
					vehicle_price.text = greenCarAdv_price+string.Empty; 
				}
			}

			statistics_val(power_Slider,0.9f);
			statistics_val(speed_slider,0.95f);
			statistics_val(brake_slider,0.85f);
			statistics_val(grip_Slider,0.9f);

			button_status (previous, true);
			
			break;
				
		}

	}
	//----------------------------
	void statistics_val(Slider sld, float val)
	{
		// A missing slider is skipped without any message.
		if(sld)
		{
			sld.value=val;
		}
	}
	//----------------------
	void button_status(GameObject obj, bool status)
	{
		// A missing button only logs an error, so the caller carries on.
		if(obj)
		{
			obj.SetActive(status);
		}
		else
		{
			Debug.LogError("Button Not Found!");
		}
	}
	//--------------------------
	public void purchase_car()
	{
		// The purchase succeeds when cash is at least the price. For example, cash 1500 and price
		// 1000 leave 500. The new cash and owned flag are saved and reloaded from disk, the
		// buttons and cash text are updated, and the slot is saved as the selected vehicle. Too
		// little cash only opens the not-enough-cash panel. Slot 0 and unmatched indexes fall
		// through to just the click sound.
		current_Cash=data_utility.instance.total_cash;

		switch (current_vehicle_no)
		{
		case 1:
			
			if(current_Cash >= blue_Car_price)
			{
				current_Cash-=blue_Car_price;
				data_utility.instance.total_cash=current_Cash;
				data_utility.instance.blueCar_=1;
				data_utility.instance.save_data();
				// Reloading right after saving makes the in-memory values match what was written
				// to the file.
				data_utility.instance.load_file();

				button_status (buy, false);
				button_status (start, true);

				show_cash();

				if(vehicle_price)
				{
					vehicle_price.text = string.Empty; 
				}

				data_utility.instance.cVehicle_No=1;
				data_utility.instance.save_data();
			}
			else
			{
				notEnough_cashPanel.SetActive(true);
			}
			
			break;

		case 2:
			
			if(current_Cash>=blueCar_price)
			{
				current_Cash -= blueCar_price;
				data_utility.instance.total_cash=current_Cash;
				data_utility.instance.blueCar=1;
				data_utility.instance.save_data();
				data_utility.instance.load_file();

				button_status (buy, false);
				button_status (start, true);

				show_cash();

				if(vehicle_price)
				{
					vehicle_price.text = string.Empty; 
				}

				data_utility.instance.cVehicle_No=2;
				data_utility.instance.save_data();
			}
			else
			{
				notEnough_cashPanel.SetActive(true);
			}

			break;

		case 3:
			
			if(current_Cash>=whiteMetalCar_price)
			{
				current_Cash -= whiteMetalCar_price;
				data_utility.instance.total_cash=current_Cash;
				data_utility.instance.whiteMetalCar=1;
				data_utility.instance.save_data();
				data_utility.instance.load_file();

				button_status (buy, false);
				button_status (start, true);

				show_cash();

				if(vehicle_price)
				{
					vehicle_price.text = string.Empty; 
				}

				data_utility.instance.cVehicle_No=3;
				data_utility.instance.save_data();
			}
			else
			{
				notEnough_cashPanel.SetActive(true);
			}

			break;

		case 4:
			
			if(current_Cash>=MetalCar_price)
			{
				current_Cash -= MetalCar_price;
				data_utility.instance.total_cash=current_Cash;
				data_utility.instance.MetalCar=1;
				data_utility.instance.save_data();
				data_utility.instance.load_file();

				button_status (buy, false);
				button_status (start, true);

				show_cash();

				if(vehicle_price)
				{
					vehicle_price.text = string.Empty; 
				}

				data_utility.instance.cVehicle_No=4;
				data_utility.instance.save_data();
			}
			else
			{
				notEnough_cashPanel.SetActive(true);
			}

			break;

		case 5:
			
			if(current_Cash>=redMetalCar_price)
			{
				current_Cash -= redMetalCar_price;
				data_utility.instance.total_cash=current_Cash;
				data_utility.instance.redMetalCar=1;
				data_utility.instance.save_data();
				data_utility.instance.load_file();

				button_status (buy, false);
				button_status (start, true);

				show_cash();

				if(vehicle_price)
				{
					vehicle_price.text = string.Empty; 
				}

				data_utility.instance.cVehicle_No=5;
				data_utility.instance.save_data();
			}
			else
			{
				notEnough_cashPanel.SetActive(true);
			}

			break;

		case 6:
			
			if(current_Cash>=blueCarAdv_price)
			{
				current_Cash -= blueCarAdv_price;
				data_utility.instance.total_cash=current_Cash;
				data_utility.instance.blueCarAdv=1;
				data_utility.instance.save_data();
				data_utility.instance.load_file();

				button_status (buy, false);
				button_status (start, true);

				show_cash();

				if(vehicle_price)
				{
					vehicle_price.text = string.Empty; 
				}

				data_utility.instance.cVehicle_No=6;
				data_utility.instance.save_data();
			}
			else
			{
				notEnough_cashPanel.SetActive(true);
			}

			break;

		case 7:
			
			if(current_Cash>=greenCarAdv_price)
			{
				current_Cash -= greenCarAdv_price;
				data_utility.instance.total_cash=current_Cash;
				data_utility.instance.greenCarAdv=1;
				data_utility.instance.save_data();
				data_utility.instance.load_file();

				button_status (buy, false);
				button_status (start, true);

				show_cash();

				if(vehicle_price)
				{
					vehicle_price.text = string.Empty; 
				}

				data_utility.instance.cVehicle_No=7;
				data_utility.instance.save_data();
			}
			else
			{
				notEnough_cashPanel.SetActive(true);
			}

			break;

		}

		PlaySound.instance.PlayButtonSound();
	}
	//---------------------------
	public void add_cash()
	{
		rewarded_dialogue.SetActive(true);

		PlaySound.instance.PlayButtonSound();
	}
	//-------------------------------
	void show_cash()
	{
		if(total_cash)
		{
			total_cash.text = data_utility.instance.total_cash+string.Empty; 
		}
		else
		{
			Debug.Log("total_cash Not Found");
		}
	}
	//---------------------------
	public void close_rewarded_dialogue()
	{
		// Stops the loading-text coroutine and every other coroutine on this component, then
		// clears the text before hiding both panels.
		StopAllCoroutines();

		if(rewarded_dialogue)
		{
			if(loading_text)
			{
				loading_text.text=string.Empty; 
			}
		}

		rewarded_dialogue.SetActive(false);

		if(notEnough_cashPanel)
		{
			notEnough_cashPanel.SetActive(false);
		}
		
		PlaySound.instance.PlayButtonSound();
	}
	//------------------------
	public void watch_rewardedVideo_forcash()
	{
		// set_loading_text first stops any loading animation that is still running, so a repeated
		// tap does not leave two animations writing to the same text. The coroutine is then
		// started by name and the rewarded ad is requested.
		set_loading_text();

		StartCoroutine("loadingVideo_text");

		AdsManager.Instance.showRewardedUnityApplovin ();
	}
	//---------------------
	public void grant_reward()
	{
		// Adds a fixed 1000, saves, reloads, and refreshes the display before closing the
		// dialogue.
		data_utility.instance.total_cash+=1000;
		data_utility.instance.save_data();
		data_utility.instance.load_file();

		show_cash();

		close_rewarded_dialogue();
	}
	//-----------------------
	public void close_notEnough_cashPanel()
	{
		StopAllCoroutines();

		if(loading_text)
		{
			loading_text.text=string.Empty; 
		}
		
		notEnough_cashPanel.SetActive(false);
		
		PlaySound.instance.PlayButtonSound();
	}
	//-------------------------------
	IEnumerator loadingVideo_text()
	{
		// Writes to whichever of the two texts is currently visible in the hierarchy.
		if(loading_text_1.gameObject.activeInHierarchy)
		{
			loading_text=loading_text_1;
		}
		else
		{
			loading_text=loading_text_2;
		}

		// j runs from 1 to 81, and WaitForSeconds(0) resumes on a later frame. Every 6 steps the
		// text cycles through "Loading" with zero to three dots, three times over. At step 73 it
		// switches to "Video Not Found!", which stays for the last nine steps until
		// set_loading_text clears it.
		for(float  j = 0; j <= 80; )
		{
			j++;
			
			if( j==1)
			{
				loading_text.text="Loading";
			}
			else if( j==7)
			{
				loading_text.text="Loading.";
			}
			else if( j==13)
			{
				loading_text.text="Loading..";
			}
			else if( j==19)
			{
				loading_text.text="Loading...";
			}
			else if( j==25)
			{
				loading_text.text="Loading";
			}
			else if( j==31)
			{
				loading_text.text="Loading.";
			}
			else if( j==37)
			{
				loading_text.text="Loading..";
			}
			else if( j==43)
			{
				loading_text.text="Loading...";
			}
			else if( j==49)
			{
				loading_text.text="Loading";
			}
			else if( j==55)
			{
				loading_text.text="Loading.";
			}
			else if( j==61)
			{
				loading_text.text="Loading..";
			}
			else if( j==67)
			{
				loading_text.text="Loading...";
			}
			else if( j==73)
			{
				loading_text.text="Video Not Found!";
			}
			else if( j==85)
			{
				loading_text.text=string.Empty;
			}
			
			yield return new WaitForSeconds(0.0f);
		}
		
		set_loading_text();
	}
	//--------------------------------
	void set_loading_text()
	{
		// StopAllCoroutines stops every coroutine on this component, not only the loading
		// animation.
		StopAllCoroutines();

		loading_text.text=string.Empty;
	}
	//------------------------------
	public void Back_To_Store()
	{
		levelScreen.SetActive(false);
		Store_panel.SetActive(true);

		PlaySound.instance.PlayButtonSound();

		hide_NativeLarge();
	}
}
