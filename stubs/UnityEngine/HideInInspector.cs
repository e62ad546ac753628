// Stand-in for Unity's HideInInspector: it only marks a field.
using System;

namespace UnityEngine;

public class HideInInspector : Attribute
{
}
