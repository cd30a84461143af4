// Stand-in for the Unity engine: animation playback. Clips are blank placeholders one second long.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, ClampForever = 8 }

	public class AnimationState
	{
		public float speed = 1;
		public float time;
		internal bool playing;
	}

	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		[System.NonSerialized] readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		/// <summary>
		/// An unknown name makes a new state here, where Unity returns null. Play likewise always
		/// returns true, while Unity returns false for a missing clip.
		/// </summary>
		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState state)) states[name] = state = new AnimationState();
				return state;
			}
		}

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState state in states.Values) if (state.playing) return true;
				return false;
			}
		}

		// Plays the clip from the time it holds; the others stop.
		public bool Play(string animation)
		{
			AnimationState chosen = this[animation];
			foreach (AnimationState state in states.Values) if (state != chosen) End(state);
			chosen.playing = true;
			return true;
		}

		public bool Play() => Play("default");
		public void CrossFade(string animation) => Play(animation);

		public void Stop()
		{
			foreach (AnimationState state in states.Values) End(state);
		}

		static void End(AnimationState state)
		{
			state.playing = false;
			state.time = 0;
		}

		internal void Tick(float deltaTime)
		{
			foreach (AnimationState state in states.Values)
			{
				if (!state.playing) continue;
				state.time += state.speed * deltaTime;
				if (state.time >= 1 && (wrapMode == WrapMode.Once || wrapMode == WrapMode.Default)) End(state);
			}
		}
	}
}
