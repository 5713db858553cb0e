/*
 * Awake stores it in Instance; ButtonClickSoundEffect plays the attached AudioSource.
 */
using UnityEngine;

public class SoundEffectsHelper : MonoBehaviour
{
	public static SoundEffectsHelper Instance;
	void Awake()
	{
		Instance = this;
	}
	public void ButtonClickSoundEffect()
	{
		GetComponent<AudioSource>().Play();
	}
}
