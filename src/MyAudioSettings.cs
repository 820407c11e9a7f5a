/*
 * Loads two on/off audio flags from PlayerPrefs into static fields in Awake, saving a default of 1
 * for any missing key. The listener stays muted until both flags are read. Callers can then flip
 * either flag and save it.
 */
using UnityEngine;

public class MyAudioSettings : MonoBehaviour {
	//*********************************
	public static int background = 1;
	public static int soundEffects = 1;
	
	void Awake () {
		AudioListener.volume = 0;
		
		if (PlayerPrefs.HasKey ("SFX")) {
			soundEffects = PlayerPrefs.GetInt ("SFX");
		
		} else {
			PlayerPrefs.SetInt("SFX", 1);
			PlayerPrefs.Save();
			
			soundEffects = PlayerPrefs.GetInt ("SFX");
		}
		
		
		
		if (PlayerPrefs.HasKey ("BackgroundSound")) {
			background = PlayerPrefs.GetInt("BackgroundSound");
			
		} else {
			PlayerPrefs.SetInt("BackgroundSound", 1);
			PlayerPrefs.Save();
			
			background = PlayerPrefs.GetInt("BackgroundSound");
		}
		
		AudioListener.volume = 1;
	}
	//***********************************************
	public static int ToggleSaveSoundEffectsSettings ()
	{
		// Stores 1 minus the current static value and returns what was stored, so 1 becomes 0. The
		// static field itself is left as it was.
		PlayerPrefs.SetInt("SFX", 1-soundEffects);
		PlayerPrefs.Save();
		
		return PlayerPrefs.GetInt("SFX");
	}
	
	public static int ToggleSaveBackgroundSoundSettings ()
	{
		PlayerPrefs.SetInt("BackgroundSound", 1-background);
		PlayerPrefs.Save();
		
		return PlayerPrefs.GetInt("BackgroundSound");
	}
}
