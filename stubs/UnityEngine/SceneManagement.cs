// Stand-in for Unity's scene management (not Unity): the scene list in build order.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// The scenes in build order, each built in code by the host program.
	/// </summary>
	public static class SceneManager
	{
		internal static List<string> names = new List<string>();
		internal static List<Action> builders = new List<Action>();

		public static void AddScene(string name, Action build)
		{
			names.Add(name);
			builders.Add(build);
		}
	}
}
