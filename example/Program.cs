// The start: loads the scene and runs one command a line from standard input (see README).
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		bool quit = false;
		Application.quitting += () => quit = true;
		var scene = new Scene();
		string line;
		while (!quit && (line = Console.ReadLine()) != null) scene.Run(line);
	}
}
