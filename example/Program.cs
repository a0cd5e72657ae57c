using System;
using UnityEngine;

namespace Example
{
	/// <summary>Starts the game at the Splash scene and plays the commands read from standard input, one a line.</summary>
	public static class Program
	{
		public static void Main()
		{
			Host host = Host.Boot();
			string line;
			while (!Player.Quit && (line = Console.ReadLine()) != null) host.Run(line);
		}
	}
}
