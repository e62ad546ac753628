// Stand-in for Unity's RectOffset.
namespace UnityEngine;

public class RectOffset
{
	public int left, top;
}
