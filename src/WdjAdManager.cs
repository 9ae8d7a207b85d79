/// <summary>
/// Holds a public open flag and an interval that setInterval stores unchanged.
/// </summary>
public class WdjAdManager
{
	public bool m_isOpen;

	public int m_interval;

	public void setInterval(int interval)
	{
		m_interval = interval;
	}
}
