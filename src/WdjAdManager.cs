public class WdjAdManager
{
	public bool m_isOpen;

	public int m_interver;

	public void setInterver(int interver)
	{
		m_interver = interver;
	}
}
