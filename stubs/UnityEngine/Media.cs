// Stand-in for the Unity engine's animation, sound, sprites, particles, camera and UI: they keep the
// state the scripts give them and draw or sound nothing. The sprite an animation clip shows is the
// host's to set.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		Dictionary<string, float> floats = new Dictionary<string, float>();

		/// <summary>The state played last.</summary>
		public string state { get; private set; }

		internal override void Copied() => floats = new Dictionary<string, float>(floats);

		public void Play(string stateName) => state = stateName;
		public void SetFloat(string name, float value) => floats[name] = value;
		public float GetFloat(string name) => floats.GetValueOrDefault(name);
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>What PlayOneShot played last, and how many times it was called.</summary>
		public AudioClip lastShot { get; private set; }
		public int shots { get; private set; }

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;

		public void PlayOneShot(AudioClip clip)
		{
			lastShot = clip;
			shots++;
		}
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public int sortingOrder;
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission;
	}

	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color;
	}

	public class Text : Behaviour
	{
		public string text = "";
		public Color color;
	}
}
