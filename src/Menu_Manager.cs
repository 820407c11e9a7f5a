/*
 * Runs the main menu. Start resets the time scale, matches the sound and music toggles to the
 * stored flags, applies the stored quality level, keeps the screen awake, shows a banner, and
 * allows Escape handling only after one second. Update uses Escape to close the settings dialog or
 * to open and close the quit dialog, showing or hiding a large native ad each time. Buttons write
 * their choice into data_utility, call save_data and then load_file, and update PlaySound and up
 * to three cars so the change takes effect at once.
 */
using UnityEngine;
using UnityEngine.UI;


public class Menu_Manager : MonoBehaviour {

	#region Variables

	/// <summary>
	/// True while the quit dialog is open from Escape; noButton and closing settings reset it, so
	/// the next Escape opens the quit dialog.
	/// </summary>
	bool isEscape= false;

	public GameObject menu;
	public GameObject quitDialogue;
	public GameObject settingDialogue;
	public GameObject loading_panel;

	int current_quality_value = -1;

	/// <summary>
	/// False for the first second after Start, during which Escape is ignored.
	/// </summary>
	bool isClickable = false;

	public GameObject soundOn;
	public GameObject soundOff;
	public GameObject musicOn;
	public GameObject musicOff;
	public GameObject car;
	public GameObject car2;
	public GameObject car3;

	/// <summary>
	/// Static, so it outlives scene loads: play shows the interstitial only on its first call while
	/// the value stays in memory.
	/// </summary>
	public static bool isInterstitial = true;

	public Dropdown quality_dropdown;

	#endregion Variables

	#region Inherited Methods esc

	void Start () {
	
		

		Time.timeScale = 1f;
		isEscape = false;

		// A stored value other than 0 or 1 leaves both icons as set in the scene.
		if (data_utility.instance.music == 1)
		{
			
			musicOn.SetActive (true);
			musicOff.SetActive (false);
		} else if (data_utility.instance.music == 0)
		{
			
			musicOn.SetActive (false);
			musicOff.SetActive (true);
		}

		if (data_utility.instance.sound == 1)
		{
			
			soundOn.SetActive (true);
			soundOff.SetActive (false);
		} else if (data_utility.instance.sound == 0)
		{
			
			soundOn.SetActive (false);
			soundOff.SetActive (true);
		}

		menu.SetActive (true);
		settingDialogue.SetActive (false);
		quitDialogue.SetActive (false);

		
	
		// current_quality_value starts at -1, below every level, so the stored quality is applied.
		if(current_quality_value != QualitySettings.GetQualityLevel()){
			
			QualitySettings.SetQualityLevel (data_utility.instance.quality_value);
			current_quality_value  = data_utility.instance.quality_value;
			
			quality_dropdown.value = current_quality_value ;
			
		}

		
		Invoke ("isClickable_setTrue", 1f);

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		#region show_NativeAds

		show_Banner ();

		#endregion show_NativeAds


	}
	
	void Update () {
	
		// Escape is ignored while the loading panel is visible.
		if (Input.GetKeyDown (KeyCode.Escape) && !loading_panel.activeInHierarchy && isClickable) {
		
			isEscape = !isEscape;

			if (isEscape) {
				
				// With settings open, Escape closes them and resets isEscape to false, so this
				// press does not count as opening the quit dialog.
				if (settingDialogue.activeInHierarchy) {
					
					settingDialogue.SetActive (false);
					menu.SetActive (true);
					isEscape = false;

					#region hide_NativeAds

					hide_NativeLarge();
				

					#endregion hide_NativeAds

				} else {
					
					quitDialogue.SetActive (true);
					menu.SetActive (false);

					#region NativeAds
					// The quit ad follows 0.2 seconds after the dialog appears.
					Invoke("showQuitAd", 0.2f);
					show_NativeLarge();

					#endregion NatavieAds

				}

				PlaySound.instance.PlayButtonSound ();
			
			}else {

				// Second Escape: isEscape has flipped back to false, so the quit dialog closes.
				quitDialogue.SetActive (false);
				menu.SetActive (true);

				PlaySound.instance.PlayButtonSound ();

				#region hide_NativeAds

				hide_NativeLarge();

				#endregion hide_NativeAds
			}
		}
	}

	#endregion Inherited Methods

	#region Custom Methods

	void isClickable_setTrue(){
	
		isClickable = true;
	
	}
	void isClickable_setFalse(){

		isClickable = false;

	}

	void menu_animation(bool isFWD){
	
		Animation menu_anim = menu.GetComponent <Animation>();
		
		// Reverse play sets speed to -1 and starts at the clip's end, then disable_menu hides the
		// menu once the clip's length has passed. Forward play activates the menu first so the
		// clip can run on it.
		if (!isFWD) {
			
			menu_anim["menu"].speed = -1;
			
			menu_anim["menu"].time = menu_anim["menu"].length;
			
			menu_anim.Play ("menu");
			
			Invoke ("disable_menu", menu_anim["menu"].length);
			
			
		} else {
			
			menu.SetActive (true);
			
			menu_anim["menu"].speed = 1;
			
			menu_anim["menu"].time = 0;
			
			menu_anim.Play ("menu");
			
			
		}


	}

	#region for menu_Animation to start and finish
	void disable_menu(){
		
		menu.SetActive (false);
		
	}

	void enable_menu(){
		
		menu_animation (true);
		
	}

	#endregion for menu_Animation to start and finish

	#region Quit_After_Dialog()

	void disable_quit(){


		quitDialogue.SetActive (false);
		menu_animation (true);

	}


	#endregion Quit_After_Dialog()

	#region For_ADMOB

	void show_Banner(){
		
		AdsManager.Instance.showBanner ();
		
	}

	void show_NativeLarge()
	{
		AdsManager.Instance.showNativeAds ("large");
	}

	void hide_NativeLarge()
	{
		AdsManager.Instance.hideLargeNativeAd ();
	}

	void showQuitAd()
	{
		AdsManager.Instance.showUnityApplovinHeyzap ();
	}




	void show_admob_int(){
	
		AdsManager.Instance.ShowInterstitail ();
	
	}
	#endregion For_ADMOB

	#region Main_Menu

	
	public void play(){

		loading_panel.SetActive (true);

		PlaySound.instance.PlayButtonSound ();


		#region hide_NativeAds
		hide_NativeLarge();
		#endregion hide_NativeAds

		
		
		if (isInterstitial) {
			
			isInterstitial = false;
			Invoke("show_admob_int", 0.2f);
			
		}
		
	}

	public void more(){

		Application.OpenURL ("https://apps.example/store/apps/dev?id=0000000000000000000");

		PlaySound.instance.PlayButtonSound ();

	}

	public void share(){
	
		string shareSubject = "Reckless Crazy Sky Car Race";

		string shareMessage = "https://apps.example/store/apps/details?id=com.example.car.race";
		SocialNetworks.ShareURL (shareSubject, shareMessage);

		PlaySound.instance.PlayButtonSound ();

	}

	public void fbShare(){
		
		Application.OpenURL ("");
		
		
		PlaySound.instance.PlayButtonSound ();
		
	}

	public void setting(){

		if (settingDialogue)
			settingDialogue.SetActive (true);

		PlaySound.instance.PlayButtonSound ();

		#region show_NativeAds
		show_NativeLarge();
		#endregion show_NativeAds

	}

	#endregion Main_Menu

	#region Setting_Options

	public void backToMenu(){

		settingDialogue.SetActive (false);

		menu.SetActive (true);

		PlaySound.instance.PlayButtonSound ();

		#region hide_NativeAds

		hide_NativeLarge();

		#endregion hide_NativeAds


	}

	#endregion Setting_Options

	#region Quit_Dialogue

	public void noButton(){

		isEscape = false;
	
		quitDialogue.SetActive (false);
		menu.SetActive (true);
		PlaySound.instance.PlayButtonSound ();

		#region hide_NativeAds
		hide_NativeLarge();

		#endregion hide_NativeAds



	}

	public void yesButton(){
		
		Application.Quit ();

		PlaySound.instance.PlayButtonSound ();

	}

	#endregion Quit_Dialogue

	#region ON_OFF_Sound_N_Music

public void sound(bool status){

		// save_data then load_file reloads data_utility from what was just saved. soundCheck runs
		// after the flag changes, and the cars are either silenced or have their sounds set up
		// again.
		if (!status)
		{

			data_utility.instance.sound = 0;
			data_utility.instance.save_data ();
			data_utility.instance.load_file ();

			soundOff.SetActive (!status);
			soundOn.SetActive (status);
			PlaySound.instance.soundCheck();

			if (car)
				car.GetComponent<RCCCarControllerV2>().sound_off();
			if (car2)
				car2.GetComponent<RCCCarControllerV2>().sound_off();
			if (car3)
				car3.GetComponent<RCCCarControllerV2>().sound_off();
		} else
		{

			data_utility.instance.sound = 1;
			data_utility.instance.save_data ();
			data_utility.instance.load_file ();

			soundOff.SetActive (!status);
			soundOn.SetActive (status);
			PlaySound.instance.soundCheck();


			if (car)
				car.GetComponent<RCCCarControllerV2>().SoundsInitialize();
			if (car2)
				car2.GetComponent<RCCCarControllerV2>().SoundsInitialize();
			if (car3)
				car3.GetComponent<RCCCarControllerV2>().SoundsInitialize();


		}
		// Played last, after soundCheck has seen the new flag.
		PlaySound.instance.PlayButtonSound ();
	}

	public void music(bool status){

		if (!status)
		{

			data_utility.instance.music = 0;
			data_utility.instance.save_data ();
			data_utility.instance.load_file ();

			PlaySound.instance.BgMusicCheck();
			musicOff.SetActive (!status);
			musicOn.SetActive (status);
		} else
		{

			data_utility.instance.music = 1;
			data_utility.instance.save_data ();
			data_utility.instance.load_file ();

			PlaySound.instance.BgMusicCheck();
			musicOff.SetActive (!status);
			musicOn.SetActive (status);

		}
		PlaySound.instance.PlayButtonSound ();
	}


	#endregion ON_OFF_Sound_N_Music

	#region Quality_Setting

	public void quality_Setting(){

		// Dropdown entries 0 to 5 map to the same quality index: value 3 calls SetQualityLevel(3).
		// Any other value changes nothing here but is still stored below.
		switch(quality_dropdown.value){
		
		
		case 0:
			
			QualitySettings.SetQualityLevel (0);
			break;
			
		case 1:
			
			QualitySettings.SetQualityLevel (1);
			break;
			
		case 2:
			
			QualitySettings.SetQualityLevel (2);
			break;
			
		case 3:
			
			QualitySettings.SetQualityLevel (3);
			break;
			
		case 4:
			
			QualitySettings.SetQualityLevel (4);
			break;
			
		case 5:
			
			QualitySettings.SetQualityLevel (5);
			break;
			
			
		}
		
		current_quality_value = quality_dropdown.value;

		// Stored so the next Start applies it and sets the dropdown to the same index.
		data_utility.instance.quality_value = quality_dropdown.value;
		data_utility.instance.save_data ();
		data_utility.instance.load_file ();


		PlaySound.instance.PlayButtonSound ();

		
	}

		#endregion Quality_Setting

	#endregion Custom Methods
}
