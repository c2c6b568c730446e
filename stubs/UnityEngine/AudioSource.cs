// Stand-in for Unity's engine (plain, written for this project): plays nothing, but says on the console what would sound.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool playOnAwake = true;

		public bool isPlaying { get; private set; }

		/// <summary>Switching it on plays its clip when playOnAwake is set; switching it off stops it.</summary>
		public override bool enabled
		{
			set
			{
				bool was = base.enabled;
				base.enabled = value;
				if (value && !was && playOnAwake)
				{
					Play();
				}
				isPlaying = isPlaying && value;
			}
		}

		public void Play()
		{
			isPlaying = true;
			Say("plays", clip);
		}

		public void Pause()
		{
			isPlaying = false;
			Say("pauses", clip);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Say("plays", clip);
		}

		void Say(string what, AudioClip sound)
		{
			Debug.Log("sound: " + name + " " + what + " " + (sound == null ? "nothing" : sound.name));
		}
	}
}
