using UnityEngine;

public class GUIShopTab : MonoBehaviour
{
	public Item[] items;

	/// <summary>
	/// The item at index, or null when the tab has none there.
	/// </summary>
	public Item ItemAt(int index)
	{
		return index < items.Length ? items[index] : null;
	}
}
