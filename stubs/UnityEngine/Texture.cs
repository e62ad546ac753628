// Stand-in for Unity's Texture: blank art with a name.
namespace UnityEngine;

public class Texture : Object
{
}
