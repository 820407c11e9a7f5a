// The player: does Unity's player's part for this game on a console. It registers the scenes in
// build order, loads Menu and runs typed commands, one a line, with a frame after each.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads the commands from standard input and prints each before it runs it.
/// </summary>
public static class Player
{
	/// <summary>
	/// The first argument, when given, names the save folder, else ./data; it becomes the
	/// persistent data path before any scene is built, because PlayerPrefs reads its file from that
	/// path the first time a value is asked for.
	/// </summary>
	public static void Main(string[] args)
	{
		string folder = "./data";
		if (args.Length > 0)
		{
			folder = args[0];
		}
		Directory.CreateDirectory(folder);
		Application.persistentDataPath = Path.GetFullPath(folder);
		Scenes.Register();
		// LoadLevel only records the scene; the first frame builds Menu at its end and wakes it,
		// and the second runs Start and Update before any command is read.
		Application.LoadLevel("Menu");
		Host.RunFrame();
		Host.RunFrame();
		string line = Console.ReadLine();
		while (line != null && !Host.quit)
		{
			// Blank lines are skipped whole: nothing is echoed and no frame runs.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0)
			{
				Console.WriteLine("> " + line.Trim());
				// A bad command, such as one with too few words or an unknown name, prints its
				// message and the line's frame still runs.
				try
				{
					Run(words);
				}
				catch (Exception e)
				{
					Console.WriteLine("player: " + e.Message);
				}
				// A key pressed by the command is seen as down by this frame's Update and cleared
				// at its end.
				Host.RunFrame();
			}
			line = Console.ReadLine();
		}
		// Input ran out without a quit command; quitting here still saves PlayerPrefs.
		if (!Host.quit)
		{
			Application.Quit();
		}
	}

	static void Run(string[] words)
	{
		switch (words[0])
		{
		case "click":
			string argument = null;
			if (words.Length > 2)
			{
				argument = words[2];
			}
			Click(words[1], argument);
			break;
		case "select":
			// The value is parsed and set, then the handler is called with no argument.
			Dropdown dropdown = Find(words[1]).GetComponent<Dropdown>();
			dropdown.value = int.Parse(words[2]);
			dropdown.onValueChanged();
			break;
		case "key":
			// The key name must match a KeyCode member exactly, for example Escape.
			Host.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
			break;
		case "wait":
			// Seconds become frames of 1/30 s: wait 2 runs 60 frames and wait 0.5 runs 15, plus
			// the main loop's one. The count ignores Time.timeScale, so game time can advance less
			// than asked.
			double frames = Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / Host.FrameTime);
			for (int i = 0; i < frames; i++)
			{
				Host.RunFrame();
			}
			break;
		case "finish":
			int position = int.Parse(words[1]);
			// The stored position is zero-based (finish 1 stores 0); RaceFinished gets the
			// one-based one. With no active GeneralEndOfRaceCS the command fails.
			PlayerPrefs.SetInt("PlayerPos", position - 1);
			Find(typeof(GeneralEndOfRaceCS)).gameObject.SendMessage("RaceFinished", position);
			break;
		case "cross":
			// Every live behaviour on the named active marker gets OnTriggerEnter with the tagged
			// object's collider, as in cross KnockOutEntry Opponent1.
			Host.ReportTrigger(Find(words[1]), GameObject.FindGameObjectWithTag(words[2]).GetComponent<Collider>());
			break;
		case "crash":
			Game_Manager.instance.respawn_vehicle();
			break;
		case "show":
			Show();
			break;
		case "quit":
			// Quit sets Host.quit; this line's frame still runs, then the loop ends.
			Application.Quit();
			break;
		default:
			Console.WriteLine("player: unknown command " + words[0]);
			break;
		}
	}

	/// <summary>
	/// What a UI button wired to that public method does; nothing when its object is not active.
	/// </summary>
	static void Click(string target, string argument)
	{
		// Game_Manager.respawn_vehicle splits into a type name and a method name.
		string[] parts = target.Split('.');
		Type type = typeof(Game_Manager).Assembly.GetType(parts[0], true);
		// With no active component of the type the click does nothing, as a hidden button cannot
		// be pressed.
		Component component = Find(type);
		if (!component)
		{
			return;
		}
		MethodInfo method = type.GetMethod(parts[1]);
		object[] arguments = null;
		// A one-parameter method gets the third word converted to its type with the invariant
		// culture, so 3 becomes an int; other methods get no arguments.
		if (method.GetParameters().Length == 1)
		{
			arguments = new object[] { Convert.ChangeType(argument, method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
		}
		// What the method throws is printed the way Host.Send prints it.
		try
		{
			method.Invoke(component, arguments);
		}
		catch (TargetInvocationException e)
		{
			Console.WriteLine("exception: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
		}
	}

	/// <summary>
	/// First match in creation order, subclasses included, on an object active in its hierarchy;
	/// null when none.
	/// </summary>
	static Component Find(Type type)
	{
		foreach (GameObject go in Host.Objects)
		{
			foreach (Component component in go.GetComponents<Component>())
			{
				if (type.IsInstanceOfType(component) && go.activeInHierarchy)
				{
					return component;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Inactive objects are skipped; no match throws so Main prints the name.
	/// </summary>
	static GameObject Find(string name)
	{
		foreach (GameObject go in Host.Objects)
		{
			if (go.name == name && go.activeInHierarchy)
			{
				return go;
			}
		}
		throw new ArgumentException("no active object " + name);
	}

	/// <summary>
	/// The loaded scene, then each active object with what it shows, then the ads showing.
	/// </summary>
	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject go in Host.Objects)
		{
			if (!go.activeInHierarchy)
			{
				continue;
			}
			string line = "  " + go.name;
			Text text = go.GetComponent<Text>();
			if (text)
			{
				// Newlines are escaped so each object stays on one output line.
				line += " text \"" + text.text.Replace("\n", "\\n") + "\"";
			}
			Image image = go.GetComponent<Image>();
			if (image)
			{
				string sprite = "none";
				if (image.sprite)
				{
					sprite = image.sprite.name;
				}
				line += " image " + sprite + " " + image.color;
			}
			Slider slider = go.GetComponent<Slider>();
			if (slider)
			{
				// The invariant culture keeps the decimal point fixed whatever the locale.
				line += " slider " + slider.value.ToString(CultureInfo.InvariantCulture);
			}
			Dropdown dropdown = go.GetComponent<Dropdown>();
			if (dropdown)
			{
				line += " dropdown " + dropdown.value;
			}
			Camera camera = go.GetComponent<Camera>();
			if (camera && camera.enabled)
			{
				line += " camera";
			}
			RCCCarControllerV2 car = go.GetComponent<RCCCarControllerV2>();
			if (car && car.engineRunning)
			{
				line += " engine running";
			}
			Rigidbody body = go.GetComponent<Rigidbody>();
			if (body)
			{
				line += " spin " + body.angularVelocity.y.ToString(CultureInfo.InvariantCulture);
			}
			Console.WriteLine(line);
		}
		AdsManager ads = AdsManager.Instance;
		Console.WriteLine("ads: banner " + ads.bannerShowing + ", small " + ads.smallNativeShowing + ", medium " + ads.mediumNativeShowing + ", large " + ads.largeNativeShowing);
	}
}
