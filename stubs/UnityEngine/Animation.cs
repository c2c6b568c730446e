// Stand-in for Unity's engine (plain, written for this project): keeps track of which clip plays; a clip that does not loop ends after its length.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		string current;
		float startTime;

		public void AddClip(AnimationClip clip, string newName)
		{
			clips[newName] = clip;
		}

		/// <summary>Starts the clip unless it is already playing; false when there is no such clip.</summary>
		public bool Play(string animation)
		{
			if (!clips.ContainsKey(animation))
			{
				Debug.Log("The animation state " + animation + " could not be played because it couldn't be found!");
				return false;
			}
			if (!IsPlaying(animation))
			{
				current = animation;
				startTime = Time.time;
				Debug.Log("animation: " + name + " plays " + animation);
			}
			return true;
		}

		public void Stop()
		{
			current = null;
		}

		public void Stop(string name)
		{
			if (current == name)
			{
				current = null;
			}
		}

		public bool IsPlaying(string name)
		{
			return isPlaying && current == name;
		}

		public bool isPlaying
		{
			get { return current != null && (clips[current].wrapMode == WrapMode.Loop || Time.time - startTime < clips[current].length); }
		}

		/// <summary>The clip playing now, or null.</summary>
		internal string playing { get { return isPlaying ? current : null; } }
	}
}
