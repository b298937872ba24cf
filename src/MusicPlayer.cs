using UnityEngine;

/// <summary>
/// Background music, kept across scenes: one looping track at a time, silent while sound is off.
/// </summary>
public class MusicPlayer : MonoBehaviour
{
	public static MusicPlayer mp;
	public AudioClip MenuBg;
	public AudioClip GamePlayBg;
	AudioSource source;

	void Awake()
	{
		// Scene 0 may be built again; the kept player stays and the new copy goes.
		if (mp != null && mp != this)
		{
			Destroy(gameObject);
			return;
		}
		mp = this;
		DontDestroyOnLoad(gameObject);
		source = GetComponent<AudioSource>();
		if (source == null)
			source = gameObject.AddComponent<AudioSource>();
		source.loop = true;
	}

	void OnDestroy()
	{
		if (mp == this)
			mp = null;
	}

	public void PlayOnlyOneInstance(AudioClip clip)
	{
		if (!Prefences.p.IsSoundActive() || (source.clip == clip && source.isPlaying))
			return;
		StopMusic();
		source.clip = clip;
		source.Play();
		Debug.Log("MusicPlayer playing " + clip.name);
	}

	public void StopMusic()
	{
		if (source.isPlaying)
		{
			source.Stop();
			Debug.Log("MusicPlayer stopped " + source.clip.name);
		}
	}

	public void StopMusic(AudioClip clip)
	{
		if (source.clip == clip)
			StopMusic();
	}
}
