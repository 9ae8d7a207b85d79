/// <summary>
/// Static flags and a day count, plus one WdjAdManager created when the type initializes.
/// </summary>
public class Launcher
{
	public static bool m_hasDuiHuanMa;

	public static bool m_JavahasDuiHuanMa;

	public static bool m_hasKT;

	public static bool m_hasDuoku;

	public static bool m_hasexitjptj;

	public static int m_dayCount;

	public static WdjAdManager m_wdjAdManager = new WdjAdManager();
}
