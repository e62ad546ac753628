// Stand-in for Unity's Font: a name, no glyphs.
namespace UnityEngine;

public class Font : Object
{
}
