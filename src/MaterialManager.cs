/*
 * A singleton holding the current material index, set through SetMaterialIndex.
 */
using UnityEngine;

public class MaterialManager : MonoBehaviour
{
	public static MaterialManager Instance;

	public int materialIndex;

	private void Awake()
	{
		Instance = this;
	}

	public void SetMaterialIndex(int index)
	{
		materialIndex = index;
	}
}
