// Stand-in for Unity's AudioClip: a length in samples, no sound.
namespace UnityEngine;

public class AudioClip : Object
{
	public int samples;
}
