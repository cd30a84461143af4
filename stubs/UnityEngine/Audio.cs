// Stand-in for the Unity engine's audio: the audio device is not rebuilt; a played clip prints "sound NAME".
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			if (AudioListener.volume > 0) Console.WriteLine("sound " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}
