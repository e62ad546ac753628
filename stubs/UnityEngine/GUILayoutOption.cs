// Stand-in for Unity's GUILayoutOption: the text GUI has no layout, so it holds nothing.
namespace UnityEngine;

public class GUILayoutOption
{
}
