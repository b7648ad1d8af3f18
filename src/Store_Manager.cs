/*
 * Runs the vehicle store scene: the player steps through the all_vehicles array with the next and
 * previous buttons, and each step calls check_Available_Car. That method reads ownership flags
 * from the data_utility singleton, toggles the buy and start buttons, shows or hides the price,
 * fills the stat sliders and saves. purchase_car takes cash from data_utility, marks the vehicle
 * owned and current, then saves and reloads. Start_level shows a loading panel and loads
 * selected_level after three seconds, with an interstitial only while the static showAdmobOnce is
 * true. A rewarded video path adds 1000 cash, while a coroutine animates a loading label.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Store_Manager : MonoBehaviour { 

	/// <summary>
	/// Assigned to this instance in Start, so it is null before the store scene's Start has run.
	/// </summary>
	public static Store_Manager st_manager;
	/// <summary>
	/// Indexed by current_vehicle_no; check_Available_Car and purchase_car only handle indices 0 to
	/// 9, so entries beyond that get no button, price or stat updates.
	/// </summary>
	public GameObject []all_vehicles;
	public GameObject current_vehicle;
	public GameObject next,previous,buy,start;
	public Text total_cash,vehicle_price;
	public GameObject rewarded_dialogue,notEnough_cashPanel,loading_panel;

	/// <summary>
	/// Static, so it keeps its value across scene loads, but Awake overwrites it with the saved
	/// data_utility.current_vehicle each time the store opens.
	/// </summary>
	public static int current_vehicle_no;
	/// <summary>
	/// Static and read only in start_loading; a null value falls back to "Level1".
	/// </summary>
	public static string selected_level;
	public SmoothCamera2D sc2D;
	/// <summary>
	/// Static, so clearing it in Start_level keeps it false through later store visits unless other
	/// code sets it again.
	/// </summary>
	public static bool showAdmobOnce = true;
	private int total_vehicles;
    private int current_Cash;
	public Slider speed_slider,brake_slider,engine_torque;
	public Text loading_text_1,loading_text_2;
	private Text loading_text;
	public static bool isStoreVideo;
	public GameObject purchase_AllCars_Obj;

	//Vehicle Prices
	public int yellowCar_price = 1;
	public int greenCar_price = 1;
	public int blueCar_price = 1;
	public int hammerGrey_price = 1;
	public int hammerGreen_price = 1;
	public int goldenCar_price = 1;
	public int whiteCar_price = 1;
	public int RedCarNew_price = 1;
	public int BlueCarNew_price = 1;
    
	
	void Awake () {
		// Read in Awake so the saved index is ready before Start uses it to pick and activate the
		// vehicle.
		current_vehicle_no = data_utility.instance.current_vehicle;
		total_vehicles = all_vehicles.Length;

         // Keeps the screen from dimming while the store is open.
         Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	// Use this for initialization
	void Start () {
		st_manager = this;
		
		isStoreVideo = true;
		
		
		
		// Only the saved vehicle is activated here; an index at or past all_vehicles.Length would
		// throw.
		current_vehicle = all_vehicles [current_vehicle_no];
		current_vehicle.SetActive (true);


		// switch_vehicle below calls check_Available_Car again, so on startup the checks and save
		// run twice.
		check_Available_Car();
		Invoke("show_cash",0.2f);
		// Gives set_loading_text a label to clear even if it runs before loadingVideo_text has
		// picked one.
		loading_text = loading_text_1;
		
		if(data_utility.instance.isPurchasedAllCars){
			purchase_AllCars_Obj.SetActive(false);
		}


		switch_vehicle ();

		// Button visibility comes from the index. With 10 vehicles, index 0 hides previous and
		// index 9 hides next; any index in between shows both.
		if (current_vehicle_no == 0) {
			button_status (previous, false);
		} else {
			button_status (previous, true);
		}
		if (current_vehicle_no < total_vehicles - 1) {
			button_status (next, true);
		} else {
			button_status (next, false);
		}
	}

	void Update(){
		// Escape closes the topmost layer first: it is ignored while the loading panel is up, then
		// closes the rewarded dialog, then the not-enough-cash panel, and only otherwise goes back
		// to the menu.
		if(Input.GetKeyDown(KeyCode.Escape)){
			if(!loading_panel.activeInHierarchy){
				if(rewarded_dialogue.activeInHierarchy){
					close_rewarded_dialogue();
				}else if(notEnough_cashPanel.activeSelf){
					close_notEnough_cashPanel();
				}else{
					back();
				}
			}
		}
	}
	
	public void back () {
		
		Application.LoadLevel ("Menu");
		
		
		PlaySound.instance.PlayButtonSound();		
	}

	public void next_button () {

		// There is no upper bound check here; the next button is hidden at the last index. With 10
		// vehicles, going from 8 to 9 gives 9 >= 9, which hides next.
		current_vehicle_no++;

		
		if(current_vehicle_no >= total_vehicles-1){
			button_status (next, false);
		}
		button_status (previous, true);

		switch_vehicle ();

		PlaySound.instance.PlayButtonSound();
	}
	
	public void previous_button () {
		// Mirrors next_button. Going from 1 to 0 gives 0 <= 0, which hides previous, so the index
		// is not stepped below zero through the UI.
		current_vehicle_no--;

		if(current_vehicle_no <= 0){
			button_status (previous, false);
		}
		button_status (next, true);

		switch_vehicle ();
		PlaySound.instance.PlayButtonSound();	
	}

	/// <summary>
	/// Only the camera target moves to the chosen vehicle; no vehicle object is activated or
	/// deactivated here.
	/// </summary>
	void switch_vehicle () {
	
		check_Available_Car();
		
		sc2D.target = all_vehicles[current_vehicle_no].transform;
	}


	public void Start_level () {
		// The loading panel also blocks Escape handling in Update while the level is being loaded.
		if (loading_panel) {
			loading_panel.SetActive (true);
		}
		// The scene load happens after three seconds, so the interstitial scheduled at 0.5 seconds
		// is requested while the panel is still showing.
		Invoke ("start_loading", 3f); 
		
		
		// The flag is cleared before the call is scheduled, so pressing start again in the same or
		// a later visit does not schedule another interstitial.
		if (showAdmobOnce) {
			showAdmobOnce = false;
			Invoke ("show_admob_int",0.5f);
		}
		
		PlaySound.instance.PlayButtonSound();		
	}
	
	void show_admob_int () {
		AdsManager.Instance.ShowInterstitail ();
	}

	void start_loading () {
		if (selected_level == null) {
			selected_level = "Level1";
		}
		Application.LoadLevel(selected_level);
	}

	/// <summary>
	/// For each index, an owned vehicle hides buy, shows start, hides the price label's parent, and
	/// becomes data_utility.current_vehicle. An unowned vehicle shows buy, hides start and shows
	/// its price. The stat sliders are then set to fixed per-vehicle values. An index outside 0 to
	/// 9 matches no case, but the save and reload still run.
	/// </summary>
	void check_Available_Car () {

		switch (current_vehicle_no) {
		//car 1 - Default Car
			case 0:
				// The default car has no unowned branch and no price, so when redCar is not 1 the
				// buttons and the price label keep their earlier state.
				if (data_utility.instance.redCar == 1) {
					button_status (buy, false);
					button_status (start, true);
					if (vehicle_price) {
						vehicle_price.text = string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(false);
					}
					
					// Viewing an owned vehicle saves it as current, so browsing alone changes
					// which vehicle the next Awake restores.
					data_utility.instance.current_vehicle = 0;
				}
                // car 1 - statistics
                statistics_val(speed_slider, 0.4f);
				statistics_val(brake_slider, 0.35f);
				statistics_val(engine_torque, 0.5f);

				break;
		
			//Car 2 - Yellow
			case 1:
				if (data_utility.instance.yellowCar == 1) {
                    button_status (buy, false);
					button_status (start, true);
					if (vehicle_price) {
						vehicle_price.text = string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(false);
					}
					
					data_utility.instance.current_vehicle = 1;
				} else {
                    button_status (buy, true);
					button_status (start, false);
					if (vehicle_price) {
						// Adding string.Empty turns the int price into text; for example, a price
						// of 1 shows "1".
						vehicle_price.text = yellowCar_price + string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(true);		
					}
				}
				// Yellow Car - statistics
				statistics_val(speed_slider, 0.5f);
				statistics_val(brake_slider, 0.4f);
				statistics_val(engine_torque, 0.6f);
			break;

            //Car 3 - Green
			case 2:
				if (data_utility.instance.greenCar == 1) {
                    button_status (buy, false);
					button_status (start, true);
					if (vehicle_price) {
						vehicle_price.text = string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(false);
					}
					
					data_utility.instance.current_vehicle = 2;
				} else {
                    button_status (buy, true);
					button_status (start, false);
					if (vehicle_price) {
						vehicle_price.text = greenCar_price + string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(true);		
					}
				}
				// Green Car - statistics
				statistics_val(speed_slider, 0.6f);
				statistics_val(brake_slider, 0.5f);
				statistics_val(engine_torque, 0.65f);
			break;
			
			//Car 4 - Blue
			case 3:
				if (data_utility.instance.blueCar == 1) {
                    button_status (buy, false);
					button_status (start, true);
					if (vehicle_price) {
						vehicle_price.text = string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(false);
					}
					
					data_utility.instance.current_vehicle = 3;
				} else {
                    button_status (buy, true);
					button_status (start, false);
					if (vehicle_price) {
						vehicle_price.text = blueCar_price + string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(true);		
					}
				}
				// Blue Car - statistics
				statistics_val(speed_slider, 0.65f);
				statistics_val(brake_slider, 0.6f);
				statistics_val(engine_torque, 0.7f);
			break;

			//Car 5 - Hammer Grey
			case 4:
				if (data_utility.instance.hammerGrey == 1) {
                    button_status (buy, false);
					button_status (start, true);
					if (vehicle_price) {
						vehicle_price.text = string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(false);
					}
					
					data_utility.instance.current_vehicle = 4;
				} else {
                    button_status (buy, true);
					button_status (start, false);
					if (vehicle_price) {
						vehicle_price.text = hammerGrey_price + string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(true);		
					}
				}
				// Hammer Grey Car - statistics
				statistics_val(speed_slider, 0.7f);
				statistics_val(brake_slider, 0.7f);
				statistics_val(engine_torque, 0.75f);
			break;
			
			//Car 6 - Hammer Green
			case 5:
				if (data_utility.instance.hammerGreen == 1) {
                    button_status (buy, false);
					button_status (start, true);
					if (vehicle_price) {
						vehicle_price.text = string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(false);
					}
					
					data_utility.instance.current_vehicle = 5;
				} else {
                    button_status (buy, true);
					button_status (start, false);
					if (vehicle_price) {
						vehicle_price.text = hammerGreen_price + string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(true);		
					}
				}
				// Hammer Green Car - statistics
				statistics_val(speed_slider, 0.75f);
				statistics_val(brake_slider, 0.7f);
				statistics_val(engine_torque, 0.78f);
			break;
			
			//Car 7 - Golden Car
			case 6:
				if (data_utility.instance.goldenCar == 1) {
                    button_status (buy, false);
					button_status (start, true);
					if (vehicle_price) {
						vehicle_price.text = string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(false);
					}
					
					data_utility.instance.current_vehicle = 6;
				} else {
                    button_status (buy, true);
					button_status (start, false);
					if (vehicle_price) {
						vehicle_price.text = goldenCar_price + string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(true);		
					}
				}
				// Golden Car - statistics
				statistics_val(speed_slider, 0.78f);
				statistics_val(brake_slider, 0.75f);
				statistics_val(engine_torque, 0.8f);
			break;

			//Car 8 - White Car
			case 7:
				if (data_utility.instance.whiteCar == 1) {
                    button_status (buy, false);
					button_status (start, true);
					if (vehicle_price) {
						vehicle_price.text = string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(false);
					}
					
					data_utility.instance.current_vehicle = 7;
				} else {
                    button_status (buy, true);
					button_status (start, false);
					if (vehicle_price) {
						vehicle_price.text = whiteCar_price + string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(true);		
					}
				}
				// White Car - statistics
				statistics_val(speed_slider, 0.8f);
				statistics_val(brake_slider, 0.8f);
				statistics_val(engine_torque, 0.87f);
			break;
			
			//Car 9 - Red New Car
			case 8:
				if (data_utility.instance.RedCarNew == 1) {
                    button_status (buy, false);
					button_status (start, true);
					if (vehicle_price) {
						vehicle_price.text = string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(false);
					}
					
					data_utility.instance.current_vehicle = 8;
				} else {
                    button_status (buy, true);
					button_status (start, false);
					if (vehicle_price) {
						vehicle_price.text = RedCarNew_price + string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(true);		
					}
				}
				// Red New Car - statistics
				statistics_val(speed_slider, 0.85f);
				statistics_val(brake_slider, 0.85f);
				statistics_val(engine_torque, 0.9f);
			break;
			
			//Car 10  - Blue New Car
			case 9:
				if (data_utility.instance.BlueCarNew == 1) {
                    button_status (buy, false);
					button_status (start, true);
					if (vehicle_price) {
						vehicle_price.text = string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(false);
					}
					
					data_utility.instance.current_vehicle = 9;
				} else {
                    button_status (buy, true);
					button_status (start, false);
					if (vehicle_price) {
						vehicle_price.text = BlueCarNew_price + string.Empty;
						vehicle_price.transform.parent.transform.gameObject.SetActive(true);		
					}
				}
				// Blue New Car - statistics
				statistics_val(speed_slider, 0.9f);
				statistics_val(brake_slider, 0.95f);
				statistics_val(engine_torque, 0.97f);
			break;

		}
		// The owned-vehicle selection is written to storage and then read back, so data_utility
		// holds what was saved.
		data_utility.instance.save_data ();
		data_utility.instance.load_file ();
	}

	void statistics_val (Slider sld,float val) {
		if (sld) {
			sld.value = val;
		}
	}

	/// <summary>
	/// Null-safe toggle. A missing button is logged as an error instead of throwing.
	/// </summary>
	void button_status (GameObject obj , bool status) {
		if (obj) {
			obj.SetActive (status);
		} else {
			Debug.LogError ("Button Not Found!");
		}
	}
	

	public void purchase_car () {
		// Works on a copy of the saved cash and writes it back only when the purchase succeeds.
		// Index 0 has no case, so it only plays the sound.
		current_Cash = data_utility.instance.total_cash;
		switch (current_vehicle_no) {
          case 1:
			// The comparison uses >=, so exact cash is enough: 500 cash and a price of 500 leave
			// 0. With 500 cash and a price of 300, 200 is saved.
			if(current_Cash >= yellowCar_price){
				current_Cash -=	yellowCar_price;
				data_utility.instance.total_cash = current_Cash;
				data_utility.instance.yellowCar = 1;
                // A purchased car also becomes the current vehicle right away, like viewing an
                // owned car in check_Available_Car.
                data_utility.instance.current_vehicle = 1;
				data_utility.instance.save_data ();
				data_utility.instance.load_file ();
				button_status (buy, false);
				button_status (start, true);
				// Updates the cash label from data_utility after the save, so it shows the reduced
				// total.
				show_cash();
				if (vehicle_price) {
                    vehicle_price.text = string.Empty;
                    vehicle_price.transform.parent.transform.gameObject.SetActive(false);
                }
			}else{
				// On failure nothing is saved. The panel is closed by close_notEnough_cashPanel or
				// by Escape.
				notEnough_cashPanel.SetActive(true);
			}
            break;


                    //Car 3 - Green
			case 2:
				if(current_Cash >= greenCar_price){
				current_Cash -=	greenCar_price;
				data_utility.instance.total_cash = current_Cash;
				data_utility.instance.greenCar = 1;
                data_utility.instance.current_vehicle = 2;
				data_utility.instance.save_data ();
				data_utility.instance.load_file ();
				button_status (buy, false);
				button_status (start, true);
				show_cash();
				if (vehicle_price) {
                    vehicle_price.text = string.Empty;
                    vehicle_price.transform.parent.transform.gameObject.SetActive(false);
                }
			}else{
				notEnough_cashPanel.SetActive(true);
			}
            break;
			
			//Car 4 - Blue
			case 3:
				if(current_Cash >= blueCar_price){
				current_Cash -=	blueCar_price;
				data_utility.instance.total_cash = current_Cash;
				data_utility.instance.blueCar = 1;
                data_utility.instance.current_vehicle = 3;
				data_utility.instance.save_data ();
				data_utility.instance.load_file ();
				button_status (buy, false);
				button_status (start, true);
				show_cash();
				if (vehicle_price) {
                    vehicle_price.text = string.Empty;
                    vehicle_price.transform.parent.transform.gameObject.SetActive(false);
                }
			}else{
				notEnough_cashPanel.SetActive(true);
			}
            break;

			//Car 5 - Hammer Grey
			case 4:
				if(current_Cash >= hammerGrey_price){
				current_Cash -=	hammerGrey_price;
				data_utility.instance.total_cash = current_Cash;
				data_utility.instance.hammerGrey = 1;
                data_utility.instance.current_vehicle = 4;
				data_utility.instance.save_data ();
				data_utility.instance.load_file ();
				button_status (buy, false);
				button_status (start, true);
				show_cash();
				if (vehicle_price) {
                    vehicle_price.text = string.Empty;
                    vehicle_price.transform.parent.transform.gameObject.SetActive(false);
                }
			}else{
				notEnough_cashPanel.SetActive(true);
			}
            break;
			
			//Car 6 - Hammer Green
			case 5:
				if(current_Cash >= hammerGreen_price){
				current_Cash -=	hammerGreen_price;
				data_utility.instance.total_cash = current_Cash;
				data_utility.instance.hammerGreen = 1;
                data_utility.instance.current_vehicle = 5;
				data_utility.instance.save_data ();
				data_utility.instance.load_file ();
				button_status (buy, false);
				button_status (start, true);
				show_cash();
				if (vehicle_price) {
                    vehicle_price.text = string.Empty;
                    vehicle_price.transform.parent.transform.gameObject.SetActive(false);
                }
			}else{
				notEnough_cashPanel.SetActive(true);
			}
            break;
			
			//Car 7 - Golden Car
			case 6:
				if(current_Cash >= goldenCar_price){
				current_Cash -=	goldenCar_price;
				data_utility.instance.total_cash = current_Cash;
				data_utility.instance.goldenCar = 1;
                data_utility.instance.current_vehicle = 6;
				data_utility.instance.save_data ();
				data_utility.instance.load_file ();
				button_status (buy, false);
				button_status (start, true);
				show_cash();
				if (vehicle_price) {
                    vehicle_price.text = string.Empty;
                    vehicle_price.transform.parent.transform.gameObject.SetActive(false);
                }
			}else{
				notEnough_cashPanel.SetActive(true);
			}
            break;

			//Car 8 - White Car
			case 7:
				if(current_Cash >= whiteCar_price){
				current_Cash -=	whiteCar_price;
				data_utility.instance.total_cash = current_Cash;
				data_utility.instance.whiteCar = 1;
                data_utility.instance.current_vehicle = 7;
				data_utility.instance.save_data ();
				data_utility.instance.load_file ();
				button_status (buy, false);
				button_status (start, true);
				show_cash();
				if (vehicle_price) {
                    vehicle_price.text = string.Empty;
                    vehicle_price.transform.parent.transform.gameObject.SetActive(false);
                }
			}else{
				notEnough_cashPanel.SetActive(true);
			}
            break;
			
			//Car 9 - Red New Car
			case 8:
				if(current_Cash >= RedCarNew_price){
				current_Cash -=	RedCarNew_price;
				data_utility.instance.total_cash = current_Cash;
				data_utility.instance.RedCarNew = 1;
                data_utility.instance.current_vehicle = 8;
				data_utility.instance.save_data ();
				data_utility.instance.load_file ();
				button_status (buy, false);
				button_status (start, true);
				show_cash();
				if (vehicle_price) {
                    vehicle_price.text = string.Empty;
                    vehicle_price.transform.parent.transform.gameObject.SetActive(false);
                }
			}else{
				notEnough_cashPanel.SetActive(true);
			}
            break;
			
			//Car 10  - Blue New Car
			case 9:
				if(current_Cash >= BlueCarNew_price){
				current_Cash -=	BlueCarNew_price;
				data_utility.instance.total_cash = current_Cash;
				data_utility.instance.BlueCarNew = 1;
                data_utility.instance.current_vehicle = 9;
				data_utility.instance.save_data ();
				data_utility.instance.load_file ();
				button_status (buy, false);
				button_status (start, true);
				show_cash();
				if (vehicle_price) {
                    vehicle_price.text = string.Empty;
                    vehicle_price.transform.parent.transform.gameObject.SetActive(false);
                }
			}else{
				notEnough_cashPanel.SetActive(true);
			}
            break;


		}
		PlaySound.instance.PlayButtonSound();
	}
	
	public void PurchaseCars(){
		// In test mode it sets InappPurchases.purchaseItemNo to 2 before buying the test product;
		// otherwise it buys purchaseAllCarsId. Nothing is unlocked here; purchasedAllCars applies
		// the unlock.
		if(InappPurchases.instance.isTestMode){
			InappPurchases.purchaseItemNo = 2;
			InappPurchases.instance.Purchase (InappPurchases.testId);
		}else{
		InappPurchases.instance.Purchase (InappPurchases.purchaseAllCarsId);
		}
	}

	public void purchasedAllCars(){
		
			// Sets the all-cars flag and the owned flag of all nine priced cars. redCar and
			// current_vehicle are left unchanged.
			data_utility.instance.isPurchasedAllCars = true;
			data_utility.instance.yellowCar = 1;
			data_utility.instance.greenCar = 1;
			data_utility.instance.blueCar = 1;
			data_utility.instance.hammerGrey = 1;
			data_utility.instance.hammerGreen = 1;
			data_utility.instance.goldenCar = 1;
			data_utility.instance.whiteCar = 1;
			data_utility.instance.RedCarNew = 1;
			data_utility.instance.BlueCarNew = 1;

			
			data_utility.instance.save_data ();
			data_utility.instance.load_file ();
			// Only the currently shown vehicle's buttons and price are updated here; the other
			// vehicles get the owned layout when check_Available_Car next runs for them.
			button_status (buy, false);
			button_status (start, true);
			
			if (vehicle_price) {
				vehicle_price.text = string.Empty;
				vehicle_price.transform.parent.transform.gameObject.SetActive (false);
			}
			
			
			// Matches Start, which hides this object whenever isPurchasedAllCars is already saved.
			if(purchase_AllCars_Obj){
				purchase_AllCars_Obj.SetActive(false);
			}
			
			
			if(buy){
			buy.SetActive(false);
			}

	}

	public void add_cash () {
		// Only opens the dialog. The video starts from watch_rewardedVideo_forcash.
		rewarded_dialogue.SetActive (true);
		PlaySound.instance.PlayButtonSound();
	}

	void show_cash () {
		if (total_cash) {
			total_cash.text = data_utility.instance.total_cash + string.Empty;	
		}else{
			print("total_cash Not Found");
		}
	}

	public void close_rewarded_dialogue () {
		// Stops the loading label animation so it does not keep writing to a hidden label.
		StopAllCoroutines ();
		rewarded_dialogue.SetActive (false);
		PlaySound.instance.PlayButtonSound();
	}

	public void watch_rewardedVideo_forcash () {
		// set_loading_text stops any running animation and clears the label before a new one
		// starts. Starting the coroutine by name lets StopAllCoroutines end it later.
		set_loading_text ();
		StartCoroutine ("loadingVideo_text");
        AdsManager.Instance.ShowRewardedUnityADS(); 
	}
	public void grant_reward () {
		// Adds a fixed 1000 to the saved cash; for example, 250 becomes 1250. Closing the dialog
		// afterwards also stops the loading animation.
		data_utility.instance.total_cash += 1000;
		data_utility.instance.save_data ();
		data_utility.instance.load_file ();
		show_cash();
		close_rewarded_dialogue ();
	}

	public void close_notEnough_cashPanel () {
		notEnough_cashPanel.SetActive (false);
		PlaySound.instance.PlayButtonSound();
	}
	IEnumerator loadingVideo_text  ()
	{
		
		// Writes to whichever of the two labels is visible, falling back to loading_text_2.
		if(loading_text_1.gameObject.activeInHierarchy){
			loading_text = loading_text_1;
		}else{
			loading_text = loading_text_2;
		}	
		
		// i counts passes, and each pass yields about one frame. It runs from 1 to 51: "Loading"
		// plus up to three dots changes every three passes until 34, "Video Not Found!" shows at
		// 37, and the label is cleared at 50. After 51 the loop ends.
		float i = 0;
		while (i <= 50f)
		{
			i++;
			switch ((int)i) {
			case  1:
				loading_text.text = "Loading";
				break;
			case  4:
				loading_text.text = "Loading.";
				break;
			case  7:
				loading_text.text = "Loading..";
				break;
			case  10:
				loading_text.text = "Loading...";
				break;
			case  13:
				loading_text.text = "Loading";
				break;
			case  16:
				loading_text.text = "Loading.";
				break;
			case  19:
				loading_text.text = "Loading..";
				break;
			case  22:
				loading_text.text = "Loading...";
				break;
			case  25:
				loading_text.text = "Loading";
				break;
			case  28:
				loading_text.text = "Loading.";
				break;
			case  31:
				loading_text.text = "Loading..";
				break;
			case  34:
				loading_text.text = "Loading...";
				break;
			case  37:
				loading_text.text = "Video Not Found!";
				break;
			case 50:
				loading_text.text = string.Empty;
				break;
			}
			yield return new WaitForSeconds (0);
			
		}
		// set_loading_text calls StopAllCoroutines, which also ends this coroutine.
		set_loading_text();
	}

	void set_loading_text () {
		// Stops every coroutine on this component, not just the label animation.
		StopAllCoroutines ();
		loading_text.text = string.Empty;
	}
}
