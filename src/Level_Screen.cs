/*
 * Drives a level-select page that shows one level at a time. Slot 0 of _levels holds the current
 * page's level and slot 1 previews the next, each drawn unlocked or locked from the data_utility
 * flags. Next_Level and Previous_Level move the page index levelscreen_ within 1 to 5 and rewrite
 * the mission text. They set current_level and the start button only for an unlocked level. Start
 * redraws the first page and may jump to Game_Manager.next_level. Load_level checks the unlock
 * flag, shows the loading panel and calls start_level four seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level_Screen : MonoBehaviour {

	#region Variables

	/// <summary>
	/// Two slots: index 0 shows the level of the current page, index 1 previews the level after it.
	/// </summary>
	public Image[] _levels;

	/// <summary>
	/// Indexed by level number minus one, so Level3 uses element 2; indices 0 to 5 are read from
	/// both arrays.
	/// </summary>
	public Sprite[] levels_Sprites;
	public Sprite[] locked_Sprites;

	public GameObject loadingPanel;
	public GameObject more_levels_text;
	public GameObject start_button;

	public Text missions_text;
	/// <summary>
	/// Page index, kept between 1 and 5 by Next_Level and Previous_Level; level_selected sets it
	/// one below the wanted page before calling Next_Level.
	/// </summary>
	int levelscreen_ = 1;

	 /// <summary>
	 /// Name handed to the loading panel in start_level. It changes only when the page shown is
	 /// unlocked, so a locked page keeps the previous name while its start button is hidden.
	 /// </summary>
	 string current_level = "Level1";
	#endregion Variables


	#region Inherited Methods

	void Start () {

		// The delays put these calls in order, so the first page's sprites are drawn before
		// level_selected may move to another page.
		Invoke ("get_unlocked_levels", 0.1f);

		Invoke ("level_selected", 0.12f);

	}

	#endregion Inherited Methods

	#region Custom Methods

    /// <summary>
    /// Gets the unlocked levels. and changes the images 
    /// </summary>
	void get_unlocked_levels(){
	

        // Slot 0 changes only when Level1 is unlocked; otherwise it keeps the sprite set in the
        // scene.
        if (data_utility.instance.level1 == 1)
            {

			_levels[0].sprite = levels_Sprites[0];
			
		}

        if (data_utility.instance.level2 == 1)
        {
            _levels[1].sprite = levels_Sprites[1];

        }
        else
        {
            _levels[1].sprite = locked_Sprites[1];
        }
		
	}

    /// <summary>
    /// moves the level screen to the next level after the loading advertisement
    /// </summary>
	void level_selected()
	{
		// Acts only while Game_Manager.isLoadingADShow is set. Each case sets levelscreen_ one
		// below the target because Next_Level adds one first: for "Level4", levelscreen_ becomes 3
		// and Next_Level raises it to 4. Any other name leaves the first page as drawn.
		if (Game_Manager.isLoadingADShow) {
			
			
			switch(Game_Manager.next_level){
			// No assignment here: levelscreen_ is still 1 from its initializer, so Next_Level
			// moves to page 2.
			case "Level2":

				Next_Level();

				break;

			case "Level3":

				levelscreen_ = 2;
				Next_Level();


				break;

			case "Level4":

				levelscreen_ = 3;
				Next_Level();

				break;
			
			case "Level5":
				
				levelscreen_ = 4;
				Next_Level();

				break;

			// Level6 ends on page 5, the same page as Level5, because Next_Level does not go past
			// 5. Page 5 shows Level6 only in the preview slot.
			case "Level6":
				
				levelscreen_ = 5;
				Next_Level();

				break;
			}
				
			
		}

	}

    /// <summary>
    /// invoked method to stop text display
    /// </summary>
	void hide_text(){
		
		// Invoked by name one second after Level7 is chosen in Load_level.
		if (more_levels_text) {
			
			more_levels_text.SetActive (false);
			
		}
		
	}

    /// <summary>
    /// Loads the level.
    /// </summary>
    /// <param name="level_name">Level name.</param>
	public void Load_level(string level_name){
		
        // Each known level returns early unless its unlock flag is exactly 1. Level8 to Level12
        // always return, and a name not listed here goes straight on to the loading steps.
        switch (level_name)
        {

            case "Level1":

                if (data_utility.instance.level1 != 1)
                {

                    return;
                }

                break;


            case "Level2" :

				if(data_utility.instance.level2 != 1){
					

					return;
				}

				break;

			case "Level3":

				if(data_utility.instance.level3 != 1){
					

					return;
				}

				break;

			case "Level4":

				if(data_utility.instance.level4 != 1){
					

					return;
				}

				break;

			case "Level5":

				if(data_utility.instance.level5 != 1){
					

					return;
				}

				break;

			case "Level6":

				if(data_utility.instance.level6 != 1){
					

					return;
				}

				break;


			case "Level7":

				if(data_utility.instance.level7 != 1){
					

					return;
				}
			
				// Level7 shows the more-levels text for one second, then still loads like the
				// others.
				if (more_levels_text) {
					
					more_levels_text.SetActive (true);
					
				}
			
				Invoke ("hide_text", 1f);
				
				break;

			case "Level8":

			return;

				
				
			case "Level9":

			return;

				
			case "Level10":

			return;

			case "Level11":
				
				return;

			case "Level12":

			return;


		
		}
		
		if(loadingPanel)
		loadingPanel.SetActive (true);
		// The requested name goes to Store_Manager, but start_level later gives the loading panel
		// current_level, the page's name, rather than this argument.
		Store_Manager.selected_level = level_name;
		
		Invoke ("start_level", 4f);
		
		// The flag is consumed here and the interstitial follows half a second later. As a result,
		// start_level's own check four seconds on finds it false unless something sets it again in
		// between.
		if (Game_Manager.isLoadingADShow) {
			
			Game_Manager.isLoadingADShow = false;
			
			Invoke("show_admob_int", 0.5f);
			
		}
		
		#region hide_NativeAds

		hide_NativeLarge ();
			
		#endregion hide_NativeAds

		PlaySound.instance.PlayButtonSound ();
		
	}

    /// <summary>
    /// starts the selected level
    /// </summary>
	public void start_level()
	{

			// Precondition: loadingPanel must be assigned and carry a Load_level component, as
			// both are used directly here.
			loadingPanel.GetComponent<Load_level>().level_name = current_level;
			loadingPanel.SetActive (true);

		
		if (Game_Manager.isLoadingADShow) {
			
			Game_Manager.isLoadingADShow = false;
			
			Invoke("show_admob_int", 0.5f);
			
		}

		#region hide_NativeAds
		
		hide_NativeLarge ();
		
		#endregion hide_NativeAds
		
		PlaySound.instance.PlayButtonSound ();
	}

    /// <summary>
    /// used to go level by level next
    /// </summary>
	public void Next_Level()
	{
		// Stops at 5, so pressing next on the last page only redraws page 5.
		if (levelscreen_ < 5) 
			levelscreen_ += 1;


		switch(levelscreen_){



			case 1:
			
			if(missions_text){
				
				missions_text.text = "- Achieve 1st Positon Milestone to complete Level. \n- Laps :   2 \n- Opponent Cars :   3 \n- Difficulty Level :   Beginner \n- Rewards :   5000";
				
			}
			_levels[0].sprite = levels_Sprites[0];
			
			if (data_utility.instance.level2 == 1) {
				_levels[1].sprite = levels_Sprites[1];
			
			} else {
				_levels[1].sprite = locked_Sprites[1];
		}
			break;
			
			
			
			case 2:
			
			if(missions_text){
				
				missions_text.text = "- Grab 1st Position to complete Level. \n- Laps :   2 \n- Opponent Cars :   3 \n- Difficulty Level :   Beginner \n- Rewards :   7000";
				
			}
			
			// The start button and current_level follow this page's own flag, while the preview in
			// slot 1 follows the next level's flag, here level3.
			if (data_utility.instance.level2 == 1) {
				
				current_level = "Level2";
				_levels[0].sprite = levels_Sprites[1];
				start_button.SetActive(true);

			
			} else {
				
				_levels[0].sprite = locked_Sprites[1];
				start_button.SetActive(false);
		}
			
			if (data_utility.instance.level3 == 1) {
				
				
				_levels[1].sprite = levels_Sprites[2];

			
			} else {
				_levels[1].sprite = locked_Sprites[2];
		}
			
			
			break;
			
			
			
			case 3:
			
			if(missions_text){
				
				missions_text.text = "- Knockout other opponents to snatch the victory \n- Laps :   2 \n- Opponent Cars :   2 \n- Difficulty Level :  Intermediate \n- Rewards :   10000";
				
			}
			
			if (data_utility.instance.level3 == 1) {
				
				current_level = "Level3";
				_levels[0].sprite = levels_Sprites[2];
				start_button.SetActive(true);

			
			} else {
				
				_levels[0].sprite = locked_Sprites[2];
				start_button.SetActive(false);
		}
			
			if (data_utility.instance.level4 == 1) {
				
				
				_levels[1].sprite = levels_Sprites[3];

			
			} else {
				_levels[1].sprite = locked_Sprites[3];
		}
			
			
			break;
			
			
			case 4:
			
			if(missions_text){
				
				missions_text.text = "- Grab 1st Position to complete this Level \n- Laps :   2 \n-Opponent Cars :   3 \n- Difficulty Level :  Intermediate \n- Rewards :   15000";
				
			}


			if (data_utility.instance.level4 == 1) {
				
				current_level = "Level4";
				_levels[0].sprite = levels_Sprites[3];
				start_button.SetActive(true);
				
				
			} else {
				
				_levels[0].sprite = locked_Sprites[3];
					start_button.SetActive(false);
			}
			
			if (data_utility.instance.level5 == 1) {
				
				
				_levels[1].sprite = levels_Sprites[4];
				
				
			} else {
				_levels[1].sprite = locked_Sprites[4];
			}
			break;

			case 5:

			if(missions_text){

				missions_text.text = "- Pass through Dangerous Obstacles to write your name in Champions Book \n- Laps :   3 \n-Opponent Cars :   3 \n- Difficulty Level :   Master \n- Rewards :   20000";

			}

			if (data_utility.instance.level5 == 1) {

				current_level = "Level5";
				
				_levels[0].sprite = levels_Sprites[4];
				start_button.SetActive(true);
				
				
			} else {
				
				_levels[0].sprite = locked_Sprites[4];
					start_button.SetActive(false);
			}

			if (data_utility.instance.level6 == 1) {

				

				_levels[1].sprite = levels_Sprites[5];


			} else {
				_levels[1].sprite = locked_Sprites[5];
			}

			break;




		}
		
	}


    /// <summary>
    /// used to go level by level back
    /// </summary>
	public void Previous_Level()
	{
		// Stops at 1, so pressing back on the first page only redraws page 1.
		if (levelscreen_ > 1) 
			levelscreen_ -= 1;


		switch(levelscreen_){
			
			
			
		case 1:
			
			if(missions_text){
				
				missions_text.text = "- Achieve 1st Positon Milestone to complete Level. \n- Laps :   2 \n- Opponent Cars :   3 \n- Difficulty Level :   Beginner \n- Rewards :   5000";
				
			}
			// Level1 is treated as always playable: current_level and the start button are set
			// without reading its flag.
			current_level = "Level1";
			_levels[0].sprite = levels_Sprites[0];
			start_button.SetActive(true);
			if (data_utility.instance.level2 == 1) {
				_levels[1].sprite = levels_Sprites[1];

			
			} else {
				_levels[1].sprite = locked_Sprites[1];
		}
			break;
			
			
			
		case 2:
			
			if(missions_text){
				
				missions_text.text = "- Grab 1st Position to complete Level. \n - Laps :   2 \n - Opponent Cars :   3 \n- Difficulty Level :   Beginner \n - Rewards :   7000";
				
			}
			
			if (data_utility.instance.level2 == 1) {
				
				current_level = "Level2";
				_levels[0].sprite = levels_Sprites[1];
					start_button.SetActive(true);
				
			} else {
				
				_levels[0].sprite = locked_Sprites[1];
					start_button.SetActive(false);
			}
			
			if (data_utility.instance.level3 == 1) {
				
				
				_levels[1].sprite = levels_Sprites[2];

			
			} else {
				_levels[1].sprite = locked_Sprites[2];
			}
			
			
			break;
			
			
			
		case 3:
			
			// Pages 3 to 5 write missions_text without a null check, so it must be assigned.
			missions_text.text = "- Knockout other opponents to snatch the victory \n- Laps :   2 \n- Opponent Cars :   2 \n- Difficulty Level :   Intermediate \n- Rewards :   10000";

			
			if (data_utility.instance.level3 == 1) {
				
				current_level = "Level3";
				_levels[0].sprite = levels_Sprites[2];
					start_button.SetActive(true);
				
			} else {
				
				_levels[0].sprite = locked_Sprites[2];
					start_button.SetActive(false);
			}
			
			if (data_utility.instance.level4 == 1) {
				
				_levels[1].sprite = levels_Sprites[3];

			
			} else {
				_levels[1].sprite = locked_Sprites[3];
			}
			break;
			
			
		case 4:
			
			missions_text.text = "- Grab 1st Position to complete this Level \n- Laps :   2 \n-Opponent Cars :   3 \n- Difficulty Level :   Intermediate \n- Rewards :   15000";

			
			if (data_utility.instance.level4 == 1) {
				
				current_level = "Level4";
				
				_levels[0].sprite = levels_Sprites[3];
					start_button.SetActive(true);
				
				
			} else {
				
				_levels[0].sprite = locked_Sprites[3];
					start_button.SetActive(false);
			}
			
			if (data_utility.instance.level5 == 1) {
				
				
				_levels[1].sprite = levels_Sprites[4];
				
				
			} else {
				_levels[1].sprite = locked_Sprites[4];
			}
			break;

		case 5:
			
			missions_text.text = "- Pass through Dangerous Obstacles to write your name in Champions Book \n- Laps :   3 \n-Opponent Cars :   3 \n- Difficulty Level :   Master \n- Rewards :   20000";
			
			if (data_utility.instance.level5 == 1) {
				
				current_level = "Level5";
				
				_levels[0].sprite = levels_Sprites[4];
					start_button.SetActive(true);
				
				
			} else {
				
				_levels[0].sprite = locked_Sprites[4];
					start_button.SetActive(false);
			}
			
			if (data_utility.instance.level6 == 1) {
				
				_levels[1].sprite = levels_Sprites[5];

			
			} else {
				_levels[1].sprite = locked_Sprites[5];
			}
			
			break;
			
			
			
		}
	}

    /// <summary>
    /// displays the interstitial
    /// </summary>
	void show_admob_int(){
	
		// Wrapper so Invoke can call the interstitial by name after a delay.
		AdsManager.Instance.ShowInterstitail ();
	
	}

    /// <summary>
    /// hides the native ad
    /// </summary>
	void hide_NativeLarge()
	{
		AdsManager.Instance.hideLargeNativeAd ();
	}
	#endregion Custom Methods
		
}
