// Small working replacement for the iTween tween library (not to be had here): each tween applies its
// end state at once.
using UnityEngine;

public static class iTween
{
	// A punch ends where it started.
	public static void PunchScale(GameObject target, Vector3 amount, float time)
	{
	}

	public static void PunchRotation(GameObject target, Vector3 amount, float time)
	{
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		target.transform.position = position;
	}

	public static void FadeTo(GameObject target, float alpha, float time)
	{
		Renderer renderer = target.GetComponent<Renderer>();
		if (renderer != null)
		{
			Color color = renderer.material.color;
			color.a = alpha;
			renderer.material.color = color;
		}
	}
}
