// Stand-in for Unity's UnityEngine.HideInInspector (Unity does not run here): there is no inspector.
using System;

namespace UnityEngine
{
	public class HideInInspector : Attribute
	{
	}
}
