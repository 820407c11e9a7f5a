/*
 * Plays music and sound effects only when the flags in data_utility.instance allow it. Awake
 * publishes the component as the static instance, so data_utility.instance must already exist by
 * then. BgMusicCheck and soundCheck play or pause the two inspector-assigned source arrays to
 * match the music and sound flags. The static helpers and the button, countdown and go clips each
 * check the sound flag before playing, so a flag of 0 silences all of them.
 */
using UnityEngine;

public class PlaySound : MonoBehaviour {

	public AudioSource[] awakeAudioSources;

	public AudioSource[] awakeSoundSources;

	public AudioClip buttonClickSound;

	public AudioClip countDownClip;

	public AudioClip LetsGoClip;

	public static PlaySound instance;

	public GameObject main_camera;

	void Awake()
	{
		instance = this;
		
		BgMusicCheck ();
		soundCheck ();
		
		AudioListener.volume = 1.0f;
	}
	//---------------------------------
	void Start()
	{
		BgMusicCheck ();
		AudioListener.volume = 1.0f;
	}
	//*************************************************************
	public static void PlayEffect (AudioSource audioSrc, AudioClip clip = null, float volume = 1f, bool loop=false)
	{	
		if(data_utility.instance.sound == 1)
		{
			if(loop)
			{
				audioSrc.Play();
			}
			else
			{
				if(clip)
				{
					audioSrc.PlayOneShot(clip, volume);
				}
				else
				{
					if(audioSrc.clip)
					{
						audioSrc.PlayOneShot(audioSrc.clip, volume);
					}
				}
			}
		}
	}
//*************************************************
	public static void PlayOneShot (AudioSource audioSrc, AudioClip clip = null, float volume = 1f, bool loop = false) 
	{
		PlayEffect (audioSrc, clip, volume, loop);
	}
	//----------------------------------------------
	public void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume=1)
	{
		if(data_utility.instance.sound == 1)
		{
			if(clip)
			{
				AudioSource.PlayClipAtPoint(clip, position, volume);
			}
		}
	}
	//-------------
	public void BgMusicCheck()
	{
		if(data_utility.instance.music == 1)
		{
			// Null slots in the array are skipped, so unassigned entries do not throw.
			for (int i = 0; i < awakeAudioSources.Length; i++) 
			{
				if(awakeAudioSources[i])
				{
			    	awakeAudioSources[i].Play ();
				}
			}
		}
		else
		{
			for (int i = 0; i <awakeAudioSources.Length; i++) 
			{
				if(awakeAudioSources[i])
				{
					awakeAudioSources[i].Pause();
				}
			}
		}
	}
	//------
	public void soundCheck()
	{
		if (data_utility.instance.sound == 1) 
		{
			for (int i = 0; i < awakeSoundSources.Length; i++) 
			{
				if(awakeSoundSources[i])
				{
					awakeSoundSources[i].Play ();
				}
			}
		}
		else
		{
			for (int i = 0; i < awakeSoundSources.Length; i++) 
			{
				if(awakeSoundSources[i])
				{
					awakeSoundSources[i].Pause();
				}
			}
		}
	}
	//----------
	public void PauseBgMusic()
	{
		for (int i = 0; i < awakeAudioSources.Length; i++) 
		{
			if(awakeAudioSources[i])
			{
				awakeAudioSources[i].Pause();
			}
		}
	}
	//-------------------------------
	public void PlayButtonSound()
	{
		if(data_utility.instance.sound == 1)
		{
			if(buttonClickSound)
			{
				// The volume passed is the sound flag, which is always 1 inside this guard. The
				// clip plays from a temporary source at the camera's position.
				AudioSource.PlayClipAtPoint(buttonClickSound, 
				                            main_camera.transform.position, data_utility.instance.sound);
			}
		}
	}
	//----------------
	public void PlayCountDownSound()
	{
		if(data_utility.instance.sound == 1)
		{
			if(countDownClip)
			{
				AudioSource.PlayClipAtPoint(countDownClip, 
				                            main_camera.transform.position, data_utility.instance.sound);
			}
		}
	}
	//----------
	public void PlayLetsGoSound()
	{
		if(data_utility.instance.sound == 1)
		{
			if(LetsGoClip)
			{
				AudioSource.PlayClipAtPoint(LetsGoClip, 
				                            main_camera.transform.position, data_utility.instance.sound);
			}
		}
	}
}
