using UnityEngine;

/// <summary>
/// Text component used by quedingkuangword, which calls init and sets Text itself. Its Start does
/// nothing.
/// </summary>
public class day7string : GUILocalisedDropShadowText
{
	private void Start()
	{
	}
}
