// Stand-in for Unity's MonoBehaviour: the frame loop of Host calls its messages by name.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Component
{
	internal bool started;

	/// <summary>Runs the coroutine to its first yield; Host resumes it in later frames.</summary>
	public void StartCoroutine(IEnumerator routine)
	{
		Host.StartRoutine(this, routine);
	}
}
