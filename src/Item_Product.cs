/// <summary>
/// A shop item naming its product id; consumable ones can be bought again.
/// </summary>
public class Item_Product : Item
{
	public string productId;

	public bool consumable;
}
