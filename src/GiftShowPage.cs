/*
 * Holds the gift page's material and buy button. SetGiftInfo sets the texture shown and the
 * product ID that button will buy.
 */
using UnityEngine;

public class GiftShowPage : MonoBehaviour
{
	public Material _material;

	public BuyGiftPageButton _button;

	public void SetGiftInfo(Texture _texture, string _productID)
	{
		this._button.m_productID = _productID;
		this._material.mainTexture = _texture;
	}
}
