// Stand-in for Unity's UnityEngine.Behaviour (Unity does not run here).
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool m_enabled = true;

		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				if (m_enabled == value)
				{
					return;
				}
				m_enabled = value;
				MonoBehaviour behaviour = this as MonoBehaviour;
				if (behaviour != null && behaviour.awoken && gameObject.activeInHierarchy)
				{
					behaviour.Call(value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}
}
