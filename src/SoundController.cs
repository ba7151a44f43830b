/*
 * Plays clip number index of clips once through the AudioSource on the same object, which is
 * fetched in Awake.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {

	public static SoundController s;

	public AudioClip[] clips;
	private AudioSource source;

	void Awake() {

		s = this;
		source = GetComponent<AudioSource>();
	}

	public void play(int index) {

		source.PlayOneShot(clips[index]);
	}
}
