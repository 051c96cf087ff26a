using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays the named sounds of the scene's clip list, each on its own object that removes itself
/// when the sound ends.
/// </summary>
public class SoundManager : MonoBehaviour {

	private static SoundManager _instance;

	public List<AudioClip> Clips = new List<AudioClip>();

	public void PlaySound(string name, bool loop = false)
	{
		GameObject sound = new GameObject("Sound_" + name);
		AudioSource source = sound.AddComponent<AudioSource>();
		source.clip = GetClip(name);
		source.loop = loop;
		source.Play();
		sound.AddComponent<SoundAutoDestruct>();
	}

	public AudioClip GetClip(string s)
	{
		return Clips.Find (delegate(AudioClip d) {return d.name == s; });
	}

	public static SoundManager GetInstance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(SoundManager)) as SoundManager;

				if (_instance == null)
				{
					_instance = new GameObject("SoundManager").AddComponent<SoundManager>();
				}
			}

			return _instance;
		}
	}
}
