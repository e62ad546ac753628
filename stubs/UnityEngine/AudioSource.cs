// Stand-in for Unity's AudioSource: nothing is heard; it plays from its start time to the end of
// its clip (44100 samples a second), or on if it loops.
namespace UnityEngine;

public class AudioSource : Component
{
	public AudioClip clip;
	public bool mute;
	public bool loop;
	bool playing;
	float startTime;

	public void Play()
	{
		Play(0);
	}

	/// <summary>Plays after a delay in samples.</summary>
	public void Play(ulong delay)
	{
		playing = true;
		startTime = Time.time + delay / 44100f;
	}

	public void Stop()
	{
		playing = false;
	}

	public bool isPlaying {
		get { return playing && Time.time >= startTime && (loop || Time.time < startTime + clip.samples / 44100f); }
	}
}
