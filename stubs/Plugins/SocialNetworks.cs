// Stand-in for the share plug-in: the phone's share sheet is printed.
using System;

/// <summary>
/// The phone's share sheet.
/// </summary>
public static class SocialNetworks
{
	public static void ShareURL(string subject, string message)
	{
		Console.WriteLine("share: " + subject + " | " + message);
	}
}
