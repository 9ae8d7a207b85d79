/*
 * A GUIButton that only holds its on and off sprites.
 */
using UnityEngine;

public class GUIToggleButton : GUIButton
{
	public GameObject activeSprite;

	public GameObject inactiveSprite;
}
