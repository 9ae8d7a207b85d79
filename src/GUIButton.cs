/*
 * Clicks raise OnClick, and a mouse release over the object clicks at its position only while the
 * component is enabled.
 */
using System;
using UnityEngine;

public class GUIButton : MonoBehaviour
{
	public event Action OnClick;

	public virtual void Click(Vector3 position)
	{
		if (OnClick != null)
		{
			OnClick();
		}
	}

	private void OnMouseUpAsButton()
	{
		if (base.enabled)
		{
			Click(base.transform.position);
		}
	}
}
