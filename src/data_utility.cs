/*
 * Keeps one persistent data object across scene loads holding vehicle ownership flags, cash, level
 * unlocks, audio flags, a quality value and the selected vehicle index. Other scripts read and
 * write these fields through the static instance and then call save_data. save_data copies every
 * field into a playerData object and writes it as JSON to a file in persistentDataPath. load_file
 * reads that file back into the fields, and Awake does both in order so the file exists from the
 * first run.
 */
using UnityEngine;
using System;
using System.IO;

public class data_utility : MonoBehaviour
{
	
	public static data_utility instance;

	[HideInInspector]
	public int redCar=1;
	
	[HideInInspector]
	public int blueCar_;
	
	[HideInInspector]
	public int blueCar;
	
	[HideInInspector]
	public int whiteMetalCar;
	
	[HideInInspector]
	public int MetalCar;
	
	[HideInInspector]
	public int redMetalCar;
	
	[HideInInspector]
	public int blueCarAdv;
	
	[HideInInspector]
	public int greenCarAdv;
	
	[HideInInspector]
	public int total_cash;
	
	[HideInInspector]
	public int level1=1;
	
	[HideInInspector]
	public int level2=0;
	
	[HideInInspector]
	public int level3=0;
	
	[HideInInspector]
	public int level4=0;
	
	[HideInInspector]
	public int level5=0;
	
	[HideInInspector]
	public int level6=0;
	
	[HideInInspector]
	public int level7=0;
	
	[HideInInspector]
	public int level8=0;
	
	[HideInInspector]
	public int level9=0;
	
	[HideInInspector]
	public int level10=0;
	
	[HideInInspector]
	public int level11=0;
	
	[HideInInspector]
	public int level12=0;
	
	[HideInInspector]
	public int sound;
	
	[HideInInspector]
	public int music=1;
	
	[HideInInspector]
	public int quality_value = 1;
	
	[HideInInspector]
	public int cVehicle_No;
	

	void Awake ()
	{
		if (instance == null) 
		{
			instance = this;
			// The first instance survives scene loads; any later copy is destroyed immediately.
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			DestroyImmediate(this.gameObject);
		}
		
		// These defaults only last when there is no readable file, because load_file below
		// replaces them with the saved values.
		level2=level3=level4=level5=level6=level7=level8=level9=level10=level11=level12=0;
		
		sound=music=1;

		load_file();
		// Saving right after loading creates the file on first run, using the defaults redCar = 1
		// and level1 = 1.
		save_data ();
	}

	//-------------
	public void Unlock_Nextlevel (string level_name)
	{
		// Finishing a level unlocks the one after it and records it as Game_Manager.next_level;
		// for example, "Level3" sets level4 and "Level4". A name with no case, such as "Level12",
		// unlocks nothing but still saves.
		switch (level_name) 
		{
		case "Level1":
			
			level2 = 1;
			Game_Manager.next_level="Level2";
			
			break;
			
		case "Level2":
			
			level3 = 1;
			Game_Manager.next_level="Level3";
			
			break;
			
		case "Level3":
			
			level4 = 1;
			Game_Manager.next_level="Level4";
			
			break;
			
		case "Level4":
			
			level5 = 1;
			Game_Manager.next_level="Level5";
			
			break;
			
		case "Level5":
			
			level6 = 1;
			Game_Manager.next_level="Level6";
			
			break;
			
		case "Level6":
			
			level7 = 1;
			Game_Manager.next_level="Level7";
			
			break;
			
		case "Level7":
			
			level8 = 1;
			Game_Manager.next_level="Level8";
			
			break;

		case "Level8":
			
			level9 = 1;
			Game_Manager.next_level="Level9";
			
			break;

		case "Level9":
			
			level10 = 1;
			Game_Manager.next_level="Level10";
			
			break;

		case "Level10":
			
			level11 = 1;
			Game_Manager.next_level="Level11";
			
			break;

		case "Level11":
			
			level12 = 1;
			Game_Manager.next_level="Level12";
			
			break;
		}

		
		instance.save_data ();
	}
	//------------
	public void save_data()
	{
		playerData pd = new playerData();
		
		pd.rC_U=redCar;
		
		pd.bC_U_=blueCar_;
		
		pd.bC_U=blueCar;
		
		pd.wmC_U=whiteMetalCar;
		
		pd.mC_U=MetalCar;
		
		pd.rmC_C=redMetalCar;
		
		pd.bCA_C=blueCarAdv;
		
		pd.gCA_C=greenCarAdv;
		
		pd.t_C=total_cash;
		
		pd.l1=level1;
		
		pd.l2=level2;
		
		pd.l3=level3;
		
		pd.l4=level4;
		
		pd.l5=level5;
		
		pd.l6=level6;
		
		pd.l7=level7;
		
		pd.l8=level8;
		
		pd.l9=level9;
		
		pd.l10=level10;
		
		pd.l11=level11;
		
		pd.l12=level12;
		
		pd.sou=sound;
		
		pd.mus=music;

		pd.qs=quality_value;

		pd.cV_N=cVehicle_No;
		
		// The whole file is overwritten on each call, and the JSON keys are the short playerData
		// field names.
		File.WriteAllText(Application.persistentDataPath + "/SkyCarDataFile.dat", JsonUtility.ToJson(pd));
	}
	//---------------------
	public void load_file()
	{
		// A missing file only logs a message, so every field keeps its current value.
		if (File.Exists (Application.persistentDataPath + "/SkyCarDataFile.dat")) 
		{
			playerData pd = null;

			try
			{
				pd = JsonUtility.FromJson<playerData> (File.ReadAllText (Application.persistentDataPath + "/SkyCarDataFile.dat"));
			}
			catch (ArgumentException)
			{
			}

			if (pd == null)
			{
				Debug.Log ("file not readable");
				return;
			}
			
			// Keys missing from the JSON keep their default of 0 in pd, so renaming a playerData
			// field resets that value to 0 when an older file is loaded.
			redCar = pd.rC_U;
			
			blueCar_ = pd.bC_U_;
			
			blueCar = pd.bC_U;
			
			whiteMetalCar = pd.wmC_U;
			
			MetalCar = pd.mC_U;
			
			redMetalCar = pd.rmC_C;
			
			blueCarAdv = pd.bCA_C;
			
			greenCarAdv = pd.gCA_C;
			
			total_cash = pd.t_C;
			
			level1 = pd.l1;
			
			level2 = pd.l2;
			
			level3 = pd.l3;
			
			level4 = pd.l4;
			
			level5 = pd.l5;
			
			level6 = pd.l6;
			
			level7 = pd.l7;
			
			level8 = pd.l8;
			
			level9 = pd.l9;
			
			level10 = pd.l10;
			
			level11 = pd.l11;
			
			level12 = pd.l12;
			
			sound = pd.sou;
			
			music = pd.mus;

			quality_value = pd.qs;

			cVehicle_No=pd.cV_N;
		} 
		else 
		{
			Debug.Log ("file not found");
		}
	}
}
//*****************
[Serializable]
class playerData
{
	/// <summary>
	/// The field names are the JSON keys in the save file, and JsonUtility needs the [Serializable]
	/// attribute and public fields to read and write them.
	/// </summary>
	public int rC_U;
	
	public int bC_U_;
	
	public int bC_U;
	
	public int wmC_U;
	
	public int mC_U;
	
	public int rmC_C;
	
	public int bCA_C;
	
	public int gCA_C;
	
	public int t_C;
	
	public int l1;
	
	public int l2;
	
	public int l3;
	
	public int l4;
	
	public int l5;
	
	public int l6;
	
	public int l7;
	
	public int l8;
	
	public int l9;
	
	public int l10;
	
	public int l11;
	
	public int l12;
	
	public int sou;
	
	public int mus;
	
	public int qs;
	
	public int cV_N;
}
