using UnityEngine;

public static class TransformUtils
{
	/// <summary>
	/// Clones the prefab under parent, keeping the prefab's local position and scale.
	/// </summary>
	public static T Instantiate<T>(T prefab, Transform parent) where T : Object
	{
		T clone = Object.Instantiate(prefab);
		Transform source = TransformOf(prefab);
		Transform transform = TransformOf(clone);
		transform.parent = parent;
		transform.localPosition = source.localPosition;
		transform.localScale = source.localScale;
		return clone;
	}

	private static Transform TransformOf(Object obj)
	{
		GameObject gameObject = obj as GameObject;
		return gameObject != null ? gameObject.transform : ((Component)obj).transform;
	}
}
