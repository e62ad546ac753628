// Stand-in for Unity's ParticleSystem: it keeps its state and draws nothing.
namespace UnityEngine;

public class ParticleSystem : Component
{
	public bool isPlaying { get; private set; } = true;
	public bool isPaused { get; private set; }

	public void Play()
	{
		isPlaying = true;
		isPaused = false;
	}

	public void Pause()
	{
		isPlaying = false;
		isPaused = true;
	}
}
