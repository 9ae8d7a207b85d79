/// <summary>
/// A Player that also carries a mount category name.
/// </summary>
public class PlayerSkierMounted : Player
{
	public string mountCategory;
}
