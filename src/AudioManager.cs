/*
 * Holds three sound sources that are set from outside and plays one of them on request. Whichever
 * AudioManager woke last is the one reachable through the static instance.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	public AudioSource showWindowSound;
	public AudioSource shovelSound;
	public AudioSource laserEffectSound;

	public static AudioManager instance { get; private set; }

	void Awake ()
	{
		instance = this;
	}

	public void playShowWindow ()
	{
		showWindowSound.Play ();
	}

	public void playShovel ()
	{
		shovelSound.Play ();
	}

	public void playLaserEffect ()
	{
		laserEffectSound.Play ();
	}
}
