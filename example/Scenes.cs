// The scenes, built in code as the editor's scene files would hold them: every inspector field
// that the scripts read is assigned; sprites and clips are blank placeholders named after what
// they show.
using System;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Menu (0), Store (1) and Level1 to Level6 (2 to 7), in build order.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Index order shared by Store's vehicles and dots and each level's vehicles, so an index names
	/// the same car in both scenes; BlueCar_ and BlueCar are two cars.
	/// </summary>
	static string[] carNames = { "RedCar", "BlueCar_", "BlueCar", "WhiteMetalCar", "MetalCar", "RedMetalCar", "BlueCarAdv", "GreenCarAdv" };

	/// <summary>
	/// The order of AddScene sets the build index that LoadLevel by number relies on.
	/// </summary>
	public static void Register()
	{
		SceneManager.AddScene("Menu", Menu);
		SceneManager.AddScene("Store", Store);
		for (int i = 1; i <= 6; i++)
		{
			// Declared inside the loop so each delegate keeps its own name; one variable outside
			// would leave every delegate building the last value.
			string level = "Level" + i;
			SceneManager.AddScene(level, delegate { Level(level); });
		}
	}

	/// <summary>
	/// The parent is set first, so an object under an inactive parent is inactive in its hierarchy
	/// even when made active; the scene load wakes only objects active in their hierarchy.
	/// </summary>
	static GameObject Make(string name, GameObject parent, bool active)
	{
		GameObject go = new GameObject(name);
		if (parent)
		{
			go.transform.parent = parent.transform;
		}
		go.SetActive(active);
		return go;
	}

	static Text Label(string name, GameObject parent, string text)
	{
		Text label = Make(name, parent, true).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static Slider Bar(string name, GameObject parent)
	{
		return Make(name, parent, true).AddComponent<Slider>();
	}

	/// <summary>
	/// A sprite carries only its name, which show prints for images.
	/// </summary>
	static Sprite Picture(string name)
	{
		Sprite sprite = new Sprite();
		sprite.name = name;
		return sprite;
	}

	/// <summary>
	/// Names are numbered from 1: Pictures("level", 6) gives level1 to level6.
	/// </summary>
	static Sprite[] Pictures(string name, int count)
	{
		Sprite[] sprites = new Sprite[count];
		for (int i = 0; i < count; i++)
		{
			sprites[i] = Picture(name + (i + 1));
		}
		return sprites;
	}

	static AudioClip Clip(string name)
	{
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}

	/// <summary>
	/// The source object is made at the root, not under a parent.
	/// </summary>
	static AudioSource Source(string name, string clip)
	{
		AudioSource source = Make(name, null, true).AddComponent<AudioSource>();
		source.clip = Clip(clip);
		return source;
	}

	/// <summary>
	/// Sets a private [SerializeField] field, as the scene file does.
	/// </summary>
	static void Serialized(object target, string field, object value)
	{
		// The field must be a private instance field declared on the target's own class; a wrong
		// name throws.
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}

	/// <summary>
	/// Each scene gets its own camera and PlaySound, wired to a music source, a crowd ambience
	/// source, the click, countdown and lets go clips and the camera.
	/// </summary>
	static void Sound(string music)
	{
		GameObject camera = Make("Main Camera", null, true);
		camera.AddComponent<Camera>();
		PlaySound sound = Make("PlaySound", null, true).AddComponent<PlaySound>();
		sound.awakeAudioSources = new AudioSource[] { Source("Music", music) };
		sound.awakeSoundSources = new AudioSource[] { Source("Ambience", "crowd") };
		sound.buttonClickSound = Clip("click");
		sound.countDownClip = Clip("countdown");
		sound.LetsGoClip = Clip("lets go");
		sound.main_camera = camera;
	}

	static void Menu()
	{
		// Host wakes active objects in the order they were made, so data_utility and
		// MyAudioSettings get Awake before PlaySound and the managers.
		Make("data_utility", null, true).AddComponent<data_utility>();
		Make("MyAudioSettings", null, true).AddComponent<MyAudioSettings>();
		Sound("menu music");
		adInitialize ads = Make("adInitialize", null, true).AddComponent<adInitialize>();
		// These adInitialize fields are private, so reflection sets them; the native ad IDs and
		// position below are public.
		Serialized(ads, "BannerId", "banner-unit");
		Serialized(ads, "InterstitialId", "interstitial-unit");
		Serialized(ads, "unityid", "unity-game");
		Serialized(ads, "heyzappid", "heyzap-publisher");
		Serialized(ads, "admobRewardedVideo", "rewarded-unit");
		ads.smallNativeID = "small-native-unit";
		ads.mediumNativeID = "medium-native-unit";
		ads.largeNativeID = "large-native-unit";
		ads.largeNativePosition = AdPosition.Bottom;
		Menu_Manager manager = Make("Menu_Manager", null, true).AddComponent<Menu_Manager>();
		manager.menu = Make("Menu", null, true);
		manager.menu.AddComponent<Animation>();
		// Dialogues start hidden; within settings the on toggles show and the off ones are hidden.
		manager.quitDialogue = Make("QuitDialogue", null, false);
		GameObject settings = Make("SettingDialogue", null, false);
		manager.settingDialogue = settings;
		manager.soundOn = Make("SoundOn", settings, true);
		manager.soundOff = Make("SoundOff", settings, false);
		manager.musicOn = Make("MusicOn", settings, true);
		manager.musicOff = Make("MusicOff", settings, false);
		manager.quality_dropdown = Make("Quality", settings, true).AddComponent<Dropdown>();
		// The handler is quality_Setting, which the select command calls after setting the value.
		manager.quality_dropdown.onValueChanged = manager.quality_Setting;
		manager.loading_panel = Make("LoadingPanel", null, false);
		// The hidden loading panel holds a loader whose level_name is Store.
		Load_level loader = manager.loading_panel.AddComponent<Load_level>();
		loader.loading_slider = Bar("LoadingBar", manager.loading_panel);
		loader.level_name = "Store";
		manager.car = Make("ShowCar", null, true);
		manager.car.AddComponent<RCCCarControllerV2>();
	}

	static void Store()
	{
		Sound("garage music");
		// Seven car prices are set on the store.
		Store_Manager store = Make("Store_Manager", null, true).AddComponent<Store_Manager>();
		store.blue_Car_price = 3000;
		store.blueCar_price = 6000;
		store.whiteMetalCar_price = 10000;
		store.MetalCar_price = 15000;
		store.redMetalCar_price = 20000;
		store.blueCarAdv_price = 30000;
		store.greenCarAdv_price = 40000;
		GameObject panel = Make("StorePanel", null, true);
		store.Store_panel = panel;
		store.all_vehicles = new GameObject[carNames.Length];
		store.vehicle_dots = new Image[carNames.Length];
		for (int i = 0; i < carNames.Length; i++)
		{
			// Each car starts hidden and has a dot under the panel, all with the same dot sprite.
			store.all_vehicles[i] = Make(carNames[i], null, false);
			store.vehicle_dots[i] = Make("Dot" + i, panel, true).AddComponent<Image>();
			store.vehicle_dots[i].sprite = Picture("dot");
		}
		store.next = Make("Next", panel, true);
		// Next and Start show while Previous and Buy are hidden.
		store.previous = Make("Previous", panel, false);
		store.buy = Make("Buy", panel, false);
		store.start = Make("Start", panel, true);
		store.total_cash = Label("Cash", panel, string.Empty);
		store.vehicle_price = Label("Price", panel, string.Empty);
		store.power_Slider = Bar("Power", panel);
		store.speed_slider = Bar("Speed", panel);
		store.brake_slider = Bar("Brake", panel);
		store.grip_Slider = Bar("Grip", panel);
		store.rewarded_dialogue = Make("RewardedDialogue", null, false);
		// Each loading text is a child of its hidden dialogue, so it shows only with it.
		store.loading_text_1 = Label("RewardedLoadingText", store.rewarded_dialogue, string.Empty);
		store.notEnough_cashPanel = Make("NotEnoughCashPanel", null, false);
		store.loading_text_2 = Label("NotEnoughCashLoadingText", store.notEnough_cashPanel, string.Empty);
		store.levelScreen = Make("LevelScreen", null, false);
		Level_Screen screen = store.levelScreen.AddComponent<Level_Screen>();
		// Two level images stand against six level and six locked sprites.
		screen._levels = new Image[] { Make("LevelImage1", store.levelScreen, true).AddComponent<Image>(), Make("LevelImage2", store.levelScreen, true).AddComponent<Image>() };
		screen.levels_Sprites = Pictures("level", 6);
		screen.locked_Sprites = Pictures("locked", 6);
		screen.missions_text = Label("MissionsText", store.levelScreen, string.Empty);
		screen.start_button = Make("StartButton", store.levelScreen, true);
		// Label makes its object active, so it is hidden afterwards through its gameObject.
		screen.more_levels_text = Label("MoreLevelsText", store.levelScreen, "More levels coming soon").gameObject;
		screen.more_levels_text.SetActive(false);
		screen.loadingPanel = Make("LevelLoadingPanel", null, false);
		Load_level loader = screen.loadingPanel.AddComponent<Load_level>();
		loader.loading_slider = Bar("LevelLoadingBar", screen.loadingPanel);
		// This loader gets a loading speed but no level_name.
		loader.loading_speed = 0.005f;
	}

	/// <summary>
	/// The car root starts inactive; its collider child carries the tag the cross command looks up
	/// and stays inactive in the hierarchy until the car is made active.
	/// </summary>
	static GameObject Car(string name, string tag)
	{
		GameObject car = Make(name, null, false);
		car.AddComponent<RCCCarControllerV2>();
		GameObject body = Make(name + " Collider", car, true);
		body.tag = tag;
		body.AddComponent<Collider>();
		return car;
	}

	static void Level(string level)
	{
		Sound("race music");
		Game_Manager manager = Make("Game_Manager", null, true).AddComponent<Game_Manager>();
		manager.gamePlayDialogue = Make("GamePlayDialogue", null, false);
		manager.control_switch_Button = Make("ControlSwitch", manager.gamePlayDialogue, true).AddComponent<Image>();
		manager.control_switch_sprites = new Sprite[] { Picture("buttons"), Picture("accelerometer"), Picture("steering wheel") };
		// The control button starts on the first of the three control sprites.
		manager.control_switch_Button.sprite = manager.control_switch_sprites[0];
		manager.pauseDialogue = Make("PauseDialogue", null, false);
		manager.completeDialogue = Make("CompleteDialogue", null, false);
		manager.failedDialogue = Make("FailedDialogue", null, false);
		manager.respawnDialogue = Make("RespawnDialogue", null, false);
		manager.respawn_Button = Make("RespawnButton", manager.respawnDialogue, false);
		manager.watchVideo_Button = Make("WatchVideoButton", manager.respawnDialogue, false);
		manager.watch_video_text = Label("WatchVideoText", manager.respawnDialogue, string.Empty);
		manager.loading_text = Label("VideoLoadingText", manager.respawnDialogue, string.Empty);
		manager.loading_panel = Make("LoadingPanel", null, false);
		manager.map = Make("Map", null, true);
		manager.endline_obj = Make("EndLine", null, false);
		manager.countDown_panel = Make("CountDownPanel", null, false);
		// Countdown steps 3, 2, 1 and Go, each hidden under the hidden panel.
		string[] digits = { "3", "2", "1", "Go" };
		manager.countDown_obj = new GameObject[digits.Length];
		for (int i = 0; i < digits.Length; i++)
		{
			manager.countDown_obj[i] = Make(digits[i], manager.countDown_panel, false);
		}
		manager.all_vehicles = new GameObject[carNames.Length];
		for (int i = 0; i < carNames.Length; i++)
		{
			// All eight player cars are tagged Player_k and start hidden.
			GameObject car = Car(carNames[i], "Player_k");
			car.AddComponent<Animator>();
			camera_manager cameras = car.AddComponent<camera_manager>();
			cameras.all_cameras = new Camera[3];
			for (int j = 0; j < 3; j++)
			{
				cameras.all_cameras[j] = Make(carNames[i] + " Camera" + j, car, true).AddComponent<Camera>();
				// Of each car's three cameras only the first is enabled, which show reports once
				// the car is active.
				cameras.all_cameras[j].enabled = j == 0;
			}
			manager.all_vehicles[i] = car;
		}
		// Three opponents, two in Level3; the array keeps three slots, so oppo_vehicles3 stays
		// null in Level3.
		int opponents = 3;
		if (level == "Level3")
		{
			opponents = 2;
		}
		GameObject[] opponent = new GameObject[3];
		for (int i = 0; i < opponents; i++)
		{
			// Tags Opponent1 to Opponent3 are what the cross command names; opponents are made
			// active at once, unlike the player cars.
			opponent[i] = Car("Opponent" + (i + 1), "Opponent" + (i + 1));
			opponent[i].SetActive(true);
			opponent[i].AddComponent<RCCAICarController>();
		}
		manager.oppo_vehicles1 = opponent[0];
		manager.oppo_vehicles2 = opponent[1];
		manager.oppo_vehicles3 = opponent[2];
		if (level == "Level3")
		{
			// Level3 gets a knock-out entry and exit sharing one eliminate text, the exit flagged
			// by isKnockOut_Exit.
			Text eliminate = Label("EliminateText", null, string.Empty);
			KnockOut entry = Make("KnockOutEntry", null, true).AddComponent<KnockOut>();
			entry.eliminate_text = eliminate;
			KnockOut exit = Make("KnockOutExit", null, true).AddComponent<KnockOut>();
			exit.isKnockOut_Exit = true;
			exit.eliminate_text = eliminate;
		}
		// The GeneralEndOfRaceCS that the finish command finds.
		Make("RaceEnd", null, true).AddComponent<GeneralEndOfRaceCS>();
		if (level == "Level5")
		{
			// Level5 gets a hurdle with a Rigidbody, turned by rotate_hurdle at speed 90; show
			// prints its spin.
			GameObject hurdle = Make("Hurdle", null, true);
			hurdle.AddComponent<Rigidbody>();
			rotate_hurdle turning = hurdle.AddComponent<rotate_hurdle>();
			turning.obj = hurdle;
			turning.speed = 90f;
		}
	}
}
