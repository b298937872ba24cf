/*
 * Plays sound effects through a small pool of AudioSources so several can overlap. Start adds
 * AudioSourceCacheSize sources to this object, and playSound hands each clip to the next source in
 * turn, only while the saved sound preference is on. Callers reach it through the static sfxPlayer
 * and pass one of the clip fields.
 */
using UnityEngine;

public class SfxPlayer : MonoBehaviour
{	
	public static SfxPlayer sfxPlayer;
	
	public AudioClip Four;
	public AudioClip Six;
	public AudioClip Out;
	public AudioClip Catch;
	public AudioClip Bowled;
	public AudioClip BatHit;
	public AudioClip BodyHit;
	public AudioClip Missed;
	public AudioClip PowerFulMagnitudeHitCouldBeSixOrFour;
	public AudioClip noBallSignal;
	public AudioClip wide;
	
	public AudioClip FirstWalkin;
	public AudioClip FielderCatch;
	
	public AudioSource[] aS;
	public int AudioSourceCacheSize;
	float volume = 1f;
	
	private int size;
	int activeIndex;
	
	void Awake()
	{
		sfxPlayer = this;
	}
	
	void Start ()
	{
		volume = 1.0f;
		// The pool is built in Start, so playSound before Start has run finds no sources.
		aS = new AudioSource[AudioSourceCacheSize];
		size = aS.Length;
		for(int i =0;i<size;i++)
		{
			aS[i] = gameObject.AddComponent<AudioSource>();
			
			aS[i].loop = false;
			aS[i].playOnAwake = false;
			aS[i].volume = 1f;
		}
	}
	
	public void playSound(AudioClip ac)
	{
		Debug.Log("sfxPlayer PLAYED >>>>> "+ac.name);
		
		// With sound off the clip is skipped, but its name is still read for the log.
		if(Prefences.p.IsSoundActive())
		{
			// Index is raised before use and wraps once it passes size-2: with
			// AudioSourceCacheSize 4 it runs 1, 2, 0, 1, 2, 0.
			if((activeIndex+=1)>size-2)
			{
				activeIndex=0;
			}
			aS[activeIndex].PlayOneShot(ac,volume);
			
			Debug.Log("sfxPlayer PLAY Successful ");
		}
	}
}
