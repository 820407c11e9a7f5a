using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;
using System;

public class Game_Manager : MonoBehaviour {



	//this script is very basic script. you can add more auido , game tasks , hazard with code effect  or tag based function  for better result  .

	public static Game_Manager instance; // refrence varriable to call this script in any other C# file .
	public static bool isPause; // check game is paused or not .
	public static string next_level = string.Empty; // name of the next level to load on win .
	public enum GameStatus { Game_Play, Game_Pause, Game_Failed, Game_Complete, Game_Revive , Halt }; // game state to check all state in one time .
	public GameStatus current_Status;
	public static bool isLevelShow; // check if screen level is visible or not. 
	public static bool isLoadingADShow;
	public GameObject gamePlayDialogue; //gameplay dialog box .
	public GameObject pauseDialogue; // pause dislog box .
	public GameObject completeDialogue; // game complete display .
	public GameObject failedDialogue;  // game faile display .
	public GameObject respawnDialogue;   // respawn game button dialog box .
	public GameObject respawn_Button; // button to respawn the car .
	public GameObject watchVideo_Button; // button to watch the video to get respawn . 
	public GameObject loading_panel;  // laoding game panel gameobject .
	public GameObject map;

	public Text watch_video_text;
	public Image control_switch_Button;
	public Sprite[] control_switch_sprites;
	public static int score;

	[HideInInspector]
	public int reset_chance = 1;
	[HideInInspector]
	public GameObject current_car;
	public GameObject[] all_vehicles;
	public GameObject oppo_vehicles1;
	public GameObject oppo_vehicles2;
	public GameObject oppo_vehicles3;

	int vehicle_control_number = 1;

	[HideInInspector]
	public bool isRespawn = true;

	public int total_Laps = 2;

	[HideInInspector]
	public bool isTimeBased;


	[HideInInspector]
	public bool isCount_Down;


	public Text loading_text;
	public GameObject endline_obj;

	public GameObject countDown_panel;
	public GameObject[] countDown_obj;
	public string LevelSceneName = "Store";

	void OnEnable() {
        instance = this; // making this function live .
        Screen.sleepTimeout = SleepTimeout.NeverSleep;  // to guarantee phone not going to sleep mode .
		// OnEnable runs before Start, so current_car is set before find_player_car is invoked.
		enable_car();
        PlayerPrefs.SetInt("positionStatus", 1);
	}
	void Awake()
    {

	}
	// Use this for initialization
	void Start () {

        Time.timeScale = 1f; // game is started .
        isPause = false; // game is not pause .
        isLevelShow = false;
        isLoadingADShow = false;
        next_level = string.Empty; // asign a none string to next level value
        pauseDialogue.SetActive(false); // turn the object off for pausing dialog 
        completeDialogue.SetActive(false); // turn the object off for complete  dialog 
        failedDialogue.SetActive(false); // turn the object off for fail dialog 


        // to save total score 
        if (PlayerPrefs.HasKey("scores"))
        {
            score = PlayerPrefs.GetInt("scores");
        }
        // The car is shown 0.1 s after Start, and remove_comp follows 2.4 s after that, about 2.5
        // s in scaled time.
        Invoke("find_player_car", 0.1f);

        // Started by name so the StopCoroutine("count_down") at its end can match it.
        StartCoroutine("count_down");
        // Clears any banner or native ad that may still be showing when the level opens.
        hide_allAds();

    }
	
    /// <summary>
    /// Counts frames, not seconds: each WaitForSeconds(0) resumes on the next frame. The steps are
    /// 40, 40, 70, 70, 70 and 70 frames, so at 60 fps the first digit shows after about 0.67 s and
    /// the engines start after 360 frames, about 6 s. At a lower frame rate the countdown runs
    /// longer.
    /// </summary>
    IEnumerator count_down()
    {
        float t = 0;

        while (t < 40)
        {
            t++;
            yield return new WaitForSeconds(0);
        }

        // count down start from here .

        countDown_panel.SetActive(true);
        countDown_obj[0].SetActive(true);
        PlaySound.instance.PlayCountDownSound();


        while (t < 80)
        {
            t++;
            yield return new WaitForSeconds(0);
        }

        countDown_obj[0].SetActive(false);
        countDown_obj[1].SetActive(true);

        while (t < 150)
        {
            t++;
            yield return new WaitForSeconds(0);
        }
        countDown_obj[0].SetActive(false);
        countDown_obj[1].SetActive(false);
        countDown_obj[2].SetActive(true);
        PlaySound.instance.PlayCountDownSound();

        while (t < 220)
        {
            t++;
            yield return new WaitForSeconds(0);
        }
        countDown_obj[0].SetActive(false);
        countDown_obj[1].SetActive(false);
        countDown_obj[2].SetActive(false);
        countDown_obj[3].SetActive(true);
        PlaySound.instance.PlayCountDownSound();


        while (t < 290)
        {
            t++;
            yield return new WaitForSeconds(0);
        }

        countDown_obj[3].SetActive(false);
        PlaySound.instance.PlayLetsGoSound();

        while (t < 360)
        {
            t++;
            yield return new WaitForSeconds(0);
        }

        countDown_panel.SetActive(false);
        if (gamePlayDialogue)
        {
            gamePlayDialogue.SetActive(true);  //turn object on .
        }

        Start_engine(); // start the car engine

        StopCoroutine("count_down");
    }
	void hide_allAds (){
		hide_LargeBanner();
		Hide_Banner();
	}

	void Start_engine(){
		// change state of the game to playing 
		current_Status = GameStatus.Game_Play; 
		if (current_car) { 
            current_car.GetComponent<RCCCarControllerV2> ().KillOrStartEngine (); // start the engine if it was not started .
		}
       
        if (oppo_vehicles1)
        { 
            oppo_vehicles1.GetComponent<RCCCarControllerV2>().KillOrStartEngine(); // start the engine if it was not started .
        }
        if (oppo_vehicles2)
        {
            oppo_vehicles2.GetComponent<RCCCarControllerV2>().KillOrStartEngine(); // start the engine if it was not started .
        }
        if (oppo_vehicles3)
        {
            oppo_vehicles3.GetComponent<RCCCarControllerV2>().KillOrStartEngine(); // start the engine if it was not started .
        }
    }

    // step to reset every single thing to start all over in the game .

    void reset_all() {
        Time.timeScale = 1f; // set time scale to normal time scale 
        isPause = false; // game is not pause 
        isLevelShow = false;
        isLoadingADShow = false;
        next_level = string.Empty;
        // to check of any of the game object is active or not 
        object_status (gamePlayDialogue, true);
        object_status (pauseDialogue, false);
        object_status (completeDialogue, false);
        object_status (failedDialogue, false);
        object_status (respawnDialogue, false);

        reset_chance = 1; // reserving the reviveing the car

		
		// respawn the car 
		current_car.GetComponent<RCCCarControllerV2>().restart_spawn();
        if (oppo_vehicles1)
        {
            oppo_vehicles1.GetComponent<RCCCarControllerV2>().restart_spawn();
        }
        if (oppo_vehicles2)
        {
            oppo_vehicles2.GetComponent<RCCCarControllerV2>().restart_spawn();
        }
        if (oppo_vehicles3)
        {
            oppo_vehicles3.GetComponent<RCCCarControllerV2>().restart_spawn();
        }
        // Restarts the 50-frame guard so a crash straight after the restart is not handled.
        StartCoroutine("isRespawnDelay");
		reset_time();
		current_Status = GameStatus.Game_Play;
		hide_allAds();
		
	}

	void object_status ( GameObject obj , bool status){
		// method to turn object status  on or  off to hide object or unhide object 
				if(obj) { 
					obj.SetActive (status);
				}
	}

	void reset_time(){
		if ( isTimeBased == true) { 
			// reset the amount of time if needed. 
			isCount_Down = true;
		}

	}

	/// <summary>
	/// Store_Manager.current_vehicle_no must be a valid index into all_vehicles, or this throws. An
	/// empty slot falls back to the object tagged "Player".
	/// </summary>
	void enable_car(){
		// enable player's vehicle from all the vehicles
		if (all_vehicles [Store_Manager.current_vehicle_no]) {
			current_car = all_vehicles [Store_Manager.current_vehicle_no];
		} else {
			current_car = GameObject.FindGameObjectWithTag ("Player");
		}
	}

    void find_player_car()
    {
        current_car.SetActive(true);
        Invoke("remove_comp", 2.4f);
    }

    void remove_comp()
    {
        if (isTimeBased == true)
        {
            isCount_Down = true;
        }

        // object of car destroy animator otheriwse it would backto its old animation.
        Destroy(current_car.GetComponent<Animator>());

    }
    // to show ad when game is pause 
	void popUpAd_pause (){
		AdsManager.Instance.showUnityHeyzap ();
	}
	// to show ad when game is falied 
	void popUpAd_failed(){
		AdsManager.Instance.showHeyzapUnityApplovin ();
	}
    // to show ad when game is comp;lted 
	void popUpAd_complete (){
		AdsManager.Instance.showUnityApplovinAdmob ();

	}
    // to show banner when game is comp;lted 

	void show_Banner (){
		AdsManager.Instance.showBanner ();
	}
    // to hide banner when game is gameplay 
    void Hide_Banner(){
		AdsManager.Instance.hideBanner ();
	}
    // to show big ad when game is completed 
    void show_LargeBanner(){
		AdsManager.Instance.showNativeAds ("large");
	}
    // to hide big ad when game is aplay 
	void hide_LargeBanner(){
		AdsManager.Instance.hideLargeNativeAd ();
	}

	// Update is called once per frame
	void Update () {
		//to pause the game .
      
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// check if the game is playing or game is pause 
			if ( current_Status == GameStatus.Game_Play || current_Status == GameStatus.Game_Pause) {
				// flip the game state each time 
				isPause = !isPause;  
				if (isPause) {
					isCount_Down = false;
					current_Status = GameStatus.Game_Pause;
					//turning the time off hence no cars will move 
					Time.timeScale = 0; 
					pauseDialogue.SetActive (true);  //turn on the pause menu 
					gamePlayDialogue.SetActive (false);  // turn of the tap display menu 
					completeDialogue.SetActive (false);  // turn off the complete menu 
					failedDialogue.SetActive (false);  // turn off the fail menu
					if( map ) map.SetActive (false);

                    // "positionStatus" is set to 0 whenever the race view is covered by pause or a
                    // result, and set back to 1 when play resumes.
                    PlayerPrefs.SetInt("positionStatus", 0);
                    popUpAd_pause();
					show_Banner ();
					show_LargeBanner();
					Time.timeScale = 0; 
					PlaySound.instance.PlayButtonSound();
				}

                
				else{
					isCount_Down = true;
					current_Status = GameStatus.Game_Play;
					//turning the time on  bring back cars to move 
					Time.timeScale = 1; 
					pauseDialogue.SetActive (false);  //turn off the pause menu 
					gamePlayDialogue.SetActive (true);  // turn on the tap display menu 
					completeDialogue.SetActive (false);  // turn off the complete menu 
					failedDialogue.SetActive (false);  // turn off the fail menu
							if( map )map.SetActive (true);

                      
                        PlayerPrefs.SetInt("positionStatus", 1);
					Hide_Banner ();
					hide_LargeBanner ();
					PlaySound.instance.PlayButtonSound();
                 
				}
			}
		}

		//wining or fail section 
		// check if game completed 
		if (current_Status == GameStatus.Game_Complete) {
			// The state moves to Halt at once, so this branch runs a single time per result even
			// though Update keeps running.
			current_Status = GameStatus.Halt;
			isCount_Down = false;
			// call the wining  display
			level_completed ();
			//call the reward given to user 
			level_reward ();
			//turned the time off so no car would move 
			Time.timeScale = 0.2f; 
			StartCoroutine ("time_Scale0");

                PlayerPrefs.SetInt("positionStatus", 0);
                popUpAd_complete();

			show_Banner ();
			show_LargeBanner();
			 
		}
        // check if game  failed
		else if (current_Status == GameStatus.Game_Failed) {
			// As above, Halt keeps the failure screen, ads and slow motion from being triggered
			// again on later frames.
			current_Status = GameStatus.Halt;
			isCount_Down = false;
			if( map ) map.SetActive (false);

			gamePlayDialogue.SetActive (false);  // turn off the play menu 
			failedDialogue.SetActive (true);  // turn on the fail menu 
			Time.timeScale = 0.2f; 
			StartCoroutine ("time_Scale0");

                PlayerPrefs.SetInt("positionStatus", 0);

			// pop a add to show 
			show_Banner ();
			popUpAd_failed ();
			show_LargeBanner ();
       
		}
        
        boost_counter();
    }

    IEnumerator countScore()
    {
        yield return new WaitForSeconds(.5f);
        PlayerPrefs.SetInt("scores", score);
    }
    /// <summary>
    /// Lets the end screen play in slow motion before freezing. i climbs by 0.5 up to 20, which is
    /// 40 frames at timeScale 0.2; after that time stops fully.
    /// </summary>
    IEnumerator time_Scale0()
    {
        float i = 0f;
        while ( i < 20) {
			i = i + 0.5f;
            yield return new WaitForSeconds(0);
        }
        Time.timeScale = 0;
    }



    void level_completed()
    {

		if(!isLoadingADShow)
         isLoadingADShow = true;
        
		gamePlayDialogue.SetActive (false);
		completeDialogue.SetActive (true);
		if (map) {
			map.SetActive (false);
		}
		// making the next level unlcok
		if (data_utility.instance != null)
        {
         data_utility.instance.Unlock_Nextlevel(Application.loadedLevelName);
        }
        
    }

	void level_reward(){
		// Cash paid per scene name: Level1 5000, Level2 7000, Level3 10000, Level4 15000, Level5
		// 20000, Level6 30000. Any other scene adds nothing but is still saved and reloaded.
		switch(Application.loadedLevelName){
		case "Level1":
			data_utility.instance.total_cash += 5000;
			break;
		case "Level2":
			data_utility.instance.total_cash += 7000;
			break;
		case "Level3":
			data_utility.instance.total_cash += 10000;
			break;
		case "Level4":
			data_utility.instance.total_cash += 15000;
			break;
		case "Level5":
			data_utility.instance.total_cash += 20000;
			break;
		case "Level6":
			data_utility.instance.total_cash += 30000;
			break;
		}
		// Saving comes before loading, so the reload reads back the total that already includes
		// this reward.
		data_utility.instance.save_data ();
		data_utility.instance.load_file ();
	}

	// all button methods 
	// this method called when user clicks on pause button in gameplay 
	public void onPauseClick()
	{
		// The state is set to Game_Pause before the flip, whichever way isPause ends up.
		current_Status = GameStatus.Game_Pause;
		isCount_Down = false;
		// flip the game state each time 
		isPause = !isPause;
		if (isPause)
		{
			//turning the time off hence no cars will move 
			Time.timeScale = 0;
			pauseDialogue.SetActive(true);  //turn on the pause menu 
			gamePlayDialogue.SetActive(false);  // turn of the play menu 
			completeDialogue.SetActive(false);  // turn off the complete menu 
			failedDialogue.SetActive(false);  // turn off the fail menu
					if( map ) map.SetActive (false);
						PlayerPrefs.SetInt("positionStatus", 0);
						popUpAd_pause (); 
						show_Banner ();
						show_LargeBanner();

					Time.timeScale = 0;
			}	
		
		PlaySound.instance.PlayButtonSound();
	}
	public void onResumeClick ()
	{
		isCount_Down = true;

		current_Status = GameStatus.Game_Play;
		//turning the time on  bring back cars to move 
		Time.timeScale = 1;

		isPause = false;
		pauseDialogue.SetActive(false);  //turn off the pause menu 
		gamePlayDialogue.SetActive(true);  // turn on the tap display menu 
		completeDialogue.SetActive(false);  // turn off the complete menu 
		failedDialogue.SetActive(false);  // turn off the fail menu
			if (map) map.SetActive (true);
		PlayerPrefs.SetInt("positionStatus", 1);
		Hide_Banner();
		hide_LargeBanner ();
		PlaySound.instance.PlayButtonSound();
	}

	// to  complete game and go to the store screen method 
	public void onMenuClick ()
	{
		//bring back the time so the game will not freeze asthe time is off in this  scene so it stays off. 
		Time.timeScale = 1;
		//check if the load to main screen is called 
		isLevelShow = true;
        next_level = string.Empty;
		// turn on the loading panel or animation 
		if(loading_panel)  loading_panel.SetActive (true);
		// open loading animation
		Invoke ("start_loading", 3f);
		Hide_Banner ();
		hide_LargeBanner ();
		PlaySound.instance.PlayButtonSound();
	}

	//to invoke loading
	void start_loading(){
                    
         Application.LoadLevel(LevelSceneName);
	}
	// ontine to go to the next level which game is completed method 
	public void onNextClick () 
	{	
		//bring back the time so the game will not freeze asthe time is off in this  scene so it stays off. 
		Time.timeScale = 1;//bring back the time so the game will not freeze asthe time is off in this  scene so it stays off. 
		//checking if the load to next level is called 
		isLevelShow = true;
		// turn on the loading panel or animation 
		if(loading_panel)  loading_panel.SetActive (true);
		// open loading animation
        
        Invoke("start_loading", 3f);
		Hide_Banner ();
		hide_LargeBanner ();
		PlaySound.instance.PlayButtonSound();
	}
	// to restart game method 
	public void onRestartClick ()
	{
		//bring back the time so the game will not freeze asthe time is off in this  scene so it stays off. 
		Time.timeScale = 1;
		// calling the level over again 
		Application.LoadLevel (Application.loadedLevel);
		PlaySound.instance.PlayButtonSound();
	}
	//to call share player score method 
	public void fbShare ()
	{
		Application.OpenURL (String.Empty);
	}
	//called to respawn the stuck vehilce
	public void respawn_StuckVehicle (){
		current_car.GetComponent<RCCCarControllerV2>().respawn(); 
		PlaySound.instance.PlayButtonSound();
	}
	//called to respawn the crash vehilce
	public void respawn_vehicle(){
		
		// isRespawn blocks re-entry while the dialog is up or the delay is running. reset_chance 1
		// offers a free respawn, 0 offers only the video, and any other value ends the race as
		// failed.
		if( isRespawn == true){
			isRespawn = false;
			isCount_Down = false;
			current_Status = GameStatus.Halt;
			switch (reset_chance) {
			case 0:
				Respawn_dialogue ( true);
				respawn_Button.SetActive ( false);
				watchVideo_Button.SetActive ( true);
				if(watch_video_text) watch_video_text.text = "Watch Video To Revive";
				break;
			case 1:
				Respawn_dialogue ( true);
				respawn_Button.SetActive ( true);
				watchVideo_Button.SetActive ( false);
				if(watch_video_text) watch_video_text.text = "Respawn";
				break;
			default:
				Respawn_dialogue ( false);
				break;
			}
		}
		
	}
	/// <summary>
	/// 25 / 0.5 gives 50 frames before respawn_vehicle will react again, so repeated crash reports
	/// in that window are ignored.
	/// </summary>
	IEnumerator isRespawnDelay(){
		float i = 0f;
		
		while ( i < 25f) {
			
			i = i + 0.5f;
			yield return new WaitForSeconds (0f);
			
		}
		isRespawn = true;
	}

	//function to switch control mode 
	public void  switch_control(){
		// The field starts at 1, so the first press selects mode 2 (accelerometer). After that the
		// cycle is 3 (steering wheel, counter set back to 0), then 1 (buttons), then 2 again.
		// control_switch_sprites needs at least three entries.
		vehicle_control_number++;
		switch (vehicle_control_number) {
		case 1:
			current_car.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = false;
			current_car.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
			control_switch_Button.sprite = control_switch_sprites [0];
			break;
		case 2:
			current_car.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = true;
			current_car.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;
			control_switch_Button.sprite = control_switch_sprites [1];
			break;
		case 3:
			current_car.GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = false;
			current_car.GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;
			vehicle_control_number = 0;
			control_switch_Button.sprite = control_switch_sprites [2];
			break;
		}

	}

	public  void switch_Camera(){
		current_car.GetComponent<camera_manager>().switch_camera();
	}



	//function to reinstatne car if over turn by speed 
	public void Respawn_dialogue(bool status){
		// This stops every coroutine started on this component, including count_down, time_Scale0
		// and isRespawnDelay. If isRespawnDelay is cut short, isRespawn stays false until
		// Revive_chance, watch_videoTo_Revice or reset_all starts it again.
		StopAllCoroutines(); 
		if (status == true) {
			current_Status = GameStatus.Game_Revive;
			gamePlayDialogue.SetActive (false);
		}else{
			current_Status = GameStatus.Game_Failed;
			StopAllCoroutines (); 
			set_loading_text(loading_text, string.Empty);
		} 
		respawnDialogue.SetActive (status);

	}

	//watch video function
	public void watch_videoTo_Revice ()
	{	
		StopAllCoroutines ();
		set_loading_text(loading_text, string.Empty); 
		StartCoroutine ("loadingVideo_text");
		// The delay starts with the video, so grant_revive_reward does not need to start it again.
		StartCoroutine ("isRespawnDelay");
		AdsManager.Instance.showRewardedUnityApplovin();
	}
	public void grant_revive_reward(){
		// The coroutine is started on the car's controller, so StopAllCoroutines on this component
		// cannot cancel it.
		current_car.GetComponent<RCCCarControllerV2>().StartCoroutine("rest_position"); 
		respawnDialogue.SetActive (false);
		gamePlayDialogue.SetActive (true);
		reset_time ();
		reset_chance--;
		current_Status = GameStatus.Game_Play;
	}
	//function to reset chance amd respawn chance 
	public  void Revive_chance(){
		// Restarts the respawn guard, which the Respawn_dialogue call may have stopped.
		StartCoroutine ("isRespawnDelay");
		current_car.GetComponent<RCCCarControllerV2> ().StartCoroutine ("rest_position"); 
		if (respawnDialogue) {
			respawnDialogue.SetActive (false);
		}
		if (gamePlayDialogue) {
			gamePlayDialogue.SetActive (true);
		
		}
		reset_time ();
		reset_chance--;
		current_Status = GameStatus.Game_Play;
	}

	void boost_counter(){
		
	}

	void boost_fill_amount(){
	}
	//set loding text

	IEnumerator loadingVideo_text(){
		float j = 0;
		
		while ( j <= 50f) {
			
			j = j + 1f;

			if (j == 1) {
				set_loading_text(loading_text, "Loading");
			}
			else if (j == 4f) {
				set_loading_text(loading_text, "Loading.");
			}
			else if (j == 7f) {
				set_loading_text(loading_text, "Loading..");
			}
			else if (j == 10f) {
				set_loading_text(loading_text, "Loading...");
			}
			else if (j == 13f) {
				set_loading_text(loading_text, "Loading");
			}
			else if (j == 16f) {
				set_loading_text(loading_text, "Loading.");
			}
			else if (j == 19f) {
				set_loading_text(loading_text, "Loading..");
			}
			else if (j == 22f) {
				set_loading_text(loading_text, "Loading...");
			}
			else if (j == 25f) {
				set_loading_text(loading_text, "Loading");
			}
			else if (j == 28f) {
				set_loading_text(loading_text, "Loading.");
			}
			else if (j == 31f) {
				set_loading_text(loading_text, "Loading..");
			}
			else if (j == 34f) {
				set_loading_text(loading_text, "Loading...");
			}
			else if (j == 37f) {
				set_loading_text(loading_text, "Video Not Found!");
			}
			else if (j == 50f) {
				set_loading_text(loading_text, string.Empty);
			}
			yield return new WaitForSeconds (0f);
			
		}
		// Ends every coroutine still running on this component at that moment, not just this one.
		StopAllCoroutines ();
	}

	void set_loading_text(Text tex , string st){
		// The text only changes while its object is active in the hierarchy; otherwise the old
		// text stays.
		if (tex.gameObject.activeInHierarchy) {
			tex.text = st;
		}	
	}



	// function to call race complete or failed function 
	public void _RaceFinished(){


        
        if (endline_obj) {
			endline_obj.SetActive (true);
		}
		// PlayerPrefs.GetInt returns 0 when the key is missing, so an unset "PlayerPos" counts as
		// a win. Any nonzero position counts as a loss.
		if (PlayerPrefs.GetInt ("PlayerPos") == 0) {
			current_Status = GameStatus.Game_Complete;
		} else {
			current_Status = GameStatus.Game_Failed;
		}

	}



	public void RaceComplete(){
		if (endline_obj) {
			endline_obj.SetActive (true);
		}
		current_Status = GameStatus.Game_Complete;

	}

	public void calculate_position(){
	}

}
