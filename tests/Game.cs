using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the player on a data folder, types commands into it and reads what it printed.
/// </summary>
public static class Game
{
	public static readonly string[] ToStore = { "click Menu_Manager.play", "wait 4" };

	public static string NewFolder()
	{
		string folder = Path.Combine(Path.GetTempPath(), "race-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		return folder;
	}

	public static string Run(string folder, params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet");
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Player.dll"));
		start.ArgumentList.Add(folder);
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		using (Process player = Process.Start(start))
		{
			player.StandardInput.Write(string.Join("\n", commands) + "\n");
			player.StandardInput.Close();
			string output = player.StandardOutput.ReadToEnd();
			player.WaitForExit();
			return output;
		}
	}

	/// <summary>
	/// Runs the commands after the ones that reach a place, e.g. Game.ToStore.
	/// </summary>
	public static string Run(string folder, string[] first, params string[] commands)
	{
		string[] all = new string[first.Length + commands.Length];
		first.CopyTo(all, 0);
		commands.CopyTo(all, first.Length);
		return Run(folder, all);
	}

	/// <summary>
	/// A first run makes the save file; then each "key":value given replaces the default.
	/// </summary>
	public static string FolderWith(params string[] fields)
	{
		string folder = NewFolder();
		Run(folder);
		string save = File.ReadAllText(SavePath(folder));
		foreach (string field in fields)
		{
			string key = field.Substring(0, field.IndexOf(':') + 1);
			int from = save.IndexOf(key);
			int to = save.IndexOfAny(new char[] { ',', '}' }, from);
			save = save.Substring(0, from) + field + save.Substring(to);
		}
		File.WriteAllText(SavePath(folder), save);
		return folder;
	}

	public static string SavePath(string folder)
	{
		return Path.Combine(folder, "SkyCarDataFile.dat");
	}

	public static string Save(string folder)
	{
		return File.ReadAllText(SavePath(folder));
	}

	/// <summary>
	/// The lines printed by the last command typed as given, up to the next command.
	/// </summary>
	public static string After(string output, string command)
	{
		int from = output.LastIndexOf("> " + command + "\n");
		Assert.True(from >= 0, "no command " + command);
		int to = output.IndexOf("\n> ", from + 1);
		if (to < 0)
		{
			to = output.Length;
		}
		return output.Substring(from, to - from) + "\n";
	}

	/// <summary>
	/// What each show printed, in order.
	/// </summary>
	public static string[] Shows(string output)
	{
		string[] parts = output.Split("> show\n");
		string[] shows = new string[parts.Length - 1];
		for (int i = 1; i < parts.Length; i++)
		{
			int end = parts[i].IndexOf("\n> ");
			if (end < 0)
			{
				end = parts[i].Length - 1;
			}
			shows[i - 1] = parts[i].Substring(0, end + 1);
		}
		return shows;
	}

	public static int Count(string output, string part)
	{
		return output.Split(part).Length - 1;
	}

	/// <summary>
	/// The commands that reach a race: the store, the level screen paged to the level and the
	/// loading bar; the countdown is still to come.
	/// </summary>
	public static string[] ToRace(int level)
	{
		string[] commands = new string[level + 4];
		ToStore.CopyTo(commands, 0);
		commands[2] = "click Store_Manager.Start_level";
		for (int i = 1; i < level; i++)
		{
			commands[2 + i] = "click Level_Screen.Next_Level";
		}
		commands[level + 2] = "click Level_Screen.start_level";
		commands[level + 3] = "wait 7";
		return commands;
	}
}
