using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// A fresh launch of the game through the start's scene and commands, its printed lines kept.
// Every test ends by checking that no script threw.
public sealed class Game : IDisposable
{
	public readonly Scene Scene;
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	// Global's static fields as the game starts with them, put back for every launch.
	static readonly Dictionary<FieldInfo, object> launch = new Dictionary<FieldInfo, object>();

	static Game()
	{
		// Taken once, when Game is first used, so every later launch gets back the values the game
		// starts with.
		foreach (FieldInfo field in typeof(Global).GetFields(BindingFlags.Public | BindingFlags.Static)) launch[field] = field.GetValue(null);
	}

	public Game(bool tutorial = false, int seed = 1)
	{
		// Saved values from an earlier test would otherwise carry over into this launch.
		PlayerPrefs.DeleteAll();
		// Arrays are cloned so a test that writes into one, such as M_Type, leaves the snapshot
		// untouched.
		foreach (var field in launch) field.Key.SetValue(null, field.Value is Array array ? array.Clone() : field.Value);
		// Pinned so the track and other random choices repeat; Track depends on the seed.
		UnityEngine.Random.InitState(seed);
		// With tutorial set, the key is left unset, so the game's own default applies.
		if (!tutorial) PlayerPrefs.SetInt("Tutorial", 0);
		// Redirected before the scene is built, so lines printed while it loads are kept too.
		Console.SetOut(output);
		Scene = new Scene();
	}

	// Runs the commands; returns what they printed.
	public string Run(params string[] commands)
	{
		// Length before the commands, so only what they print is returned.
		int from = output.GetStringBuilder().Length;
		foreach (string command in commands) Scene.Run(command);
		return output.ToString().Substring(from);
	}

	public GameObject this[string name] => Scene.objects[name];
	public string Text(string name) => this[name].GetComponent<UILabel>().text;

	// Taps to play with the tutorial off and waits until the camera is in place.
	public void Play() => Run("send Rabbit PressedStart", "wait 7");

	public void Dispose()
	{
		// Restored before the check, so a failing test does not leave Console writing into this
		// launch.
		Console.SetOut(console);
		Assert.DoesNotContain("Exception", output.ToString());
	}
}
