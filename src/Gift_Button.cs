/*
 * Opens a gift page for one of three gift buttons. All instances share one static page, created
 * from the prefab under the GUI camera on first use. Each click fills that page with this button's
 * texture and a product ID derived from the parent object's name, then shows it. HideGiftPage,
 * called by CloseGiftPageButton, hides the same shared page.
 */
using UnityEngine;

public class Gift_Button : GUIButton
{
	public GUITransitionAnimator giftPagePrefab;

	private GiftShowPage m_giftShowPage;

	/// <summary>
	/// Static, so every Gift_Button reuses one page. Unity's bool check also treats a destroyed
	/// page as missing, so the page is recreated.
	/// </summary>
	private static GUITransitionAnimator m_giftPage = null;

	public Texture _textures;

	/// <summary>
	/// An empty value means the ID has not been resolved yet.
	/// </summary>
	private string m_productid = string.Empty;

	public static bool isshowing = false;

	public GiftShowPage GiftShowPage
	{
		get
		{
			if(!m_giftPage) {
				m_giftPage = TransformUtils.Instantiate(this.giftPagePrefab, SkiGameManager.Instance.guiCamera.transform);
			}
			if (!this.m_giftShowPage)
			{
				this.m_giftShowPage = m_giftPage.GetComponent<GiftShowPage>();
			}
			return this.m_giftShowPage;
		}
	}

	public string ProductID
	{
		get
		{
			// A parent named "Gift_B_button" gives "Product_Gift_B". Any other parent name leaves
			// the value empty, so the lookup runs again on each read.
			if (this.m_productid == string.Empty)
			{
				switch (base.transform.parent.name)
				{
				case "Gift_A_button":
					this.m_productid = "Product_Gift_A";
					break;
				case "Gift_B_button":
					this.m_productid = "Product_Gift_B";
					break;
				case "Gift_C_button":
					this.m_productid = "Product_Gift_C";
					break;
				}
			}
			return this.m_productid;
		}
	}

	public override void Click(Vector3 position)
	{
		// Clicks are ignored while either SkiGameManager check returns true.
		if (SkiGameManager.Instance.panduanPingbi() || SkiGameManager.Instance.menuBar())
		{
			return;
		}
		base.Click(position);
		// Same lazy creation as in the GiftShowPage property, so a click works even if that
		// property was never read.
		if(!m_giftPage) {
			m_giftPage = TransformUtils.Instantiate(this.giftPagePrefab, SkiGameManager.Instance.guiCamera.transform);
		}
		if (!this.m_giftShowPage)
		{
			this.m_giftShowPage = m_giftPage.GetComponent<GiftShowPage>();
		}
		this.m_giftShowPage.SetGiftInfo(this._textures, ProductID);
		this.ShowGiftPage();
	}

	public void ShowGiftPage()
	{
		Gift_Button.isshowing = true;
		m_giftPage.Show();
		SkiGameManager.Instance.GiftBackground.enabled = true;
	}

	public static void HideGiftPage()
	{
		Gift_Button.isshowing = false;
		// Requires the page to exist already; only a Click or a read of GiftShowPage creates it.
		m_giftPage.Hide();
		SkiGameManager.Instance.GiftBackground.enabled = false;
	}
}
