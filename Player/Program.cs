using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

/// <summary>
/// Does the engine's part of starting the game on the stand-in: builds the levels, passes the keys typed
/// in the terminal and steps a frame every 20 ms until Application.Quit is called.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Engine.levels.Add(() => new GameObject().AddComponent<Title>());
		Engine.levels.Add(() =>
		{
			new GameObject().AddComponent<Reader>();
			new GameObject().AddComponent<Exit>();
		});
		Application.LoadLevel(0);
		Stopwatch clock = Stopwatch.StartNew();
		for (long frame = 1; !Engine.quitCalled; frame++)
		{
			while (Console.KeyAvailable)
			{
				ConsoleKey key = Console.ReadKey(true).Key;
				if (key == ConsoleKey.Enter)
					Engine.Press(KeyCode.Return);
				if (key == ConsoleKey.Escape)
					Engine.Press(KeyCode.Escape);
			}
			Engine.Frame(0.02f);
			Thread.Sleep((int) Math.Max(0, frame * 20 - clock.ElapsedMilliseconds));
		}
	}
}
