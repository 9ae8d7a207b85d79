/*
 * Hides its panel and clears the static flag that marks it as shown.
 */
using UnityEngine;

public class duihuanma : MonoBehaviour
{
	public static bool m_isShowing;

	public void setHide()
	{
		base.gameObject.SetActive(false);
		duihuanma.m_isShowing = false;
	}
}
