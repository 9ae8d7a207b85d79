using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SmallButtonTests
{
	[Fact]
	public void ActivateOkClosesTheActivationPopup()
	{
		GameObject level = new GameObject("Level");
		level.SetActive(false);
		SkiGameManager game = level.AddComponent<SkiGameManager>();
		game.activate = new GameObject("activate");
		game.activate.transform.parent = level.transform;
		GameObject ok = new GameObject("GUIActivateOK");
		ok.transform.parent = game.activate.transform;
		ok.AddComponent<GUIActivateOK>();
		level.SetActive(true);

		ok.SendMessage("OnMouseUpAsButton");

		Assert.False(game.ShowActivate);
		Object.Destroy(level);
	}
}
