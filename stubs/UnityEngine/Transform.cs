// Stand-in for Unity's UnityEngine.Transform (Unity does not run here): the world position is the
// parent's position plus localPosition; rotation is kept as set.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();

		Transform m_parent;

		public Vector3 localPosition;

		public Quaternion localRotation = Quaternion.identity;

		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return m_parent; }
			set { SetParent(value, true); }
		}

		public Vector3 position
		{
			// Unity also applies parent rotation and scale; this stub only adds positions.
			get { return m_parent == null ? localPosition : m_parent.position + localPosition; }
			set { localPosition = m_parent == null ? value : value - m_parent.position; }
		}

		public Quaternion rotation
		{
			get { return localRotation; }
			set { localRotation = value; }
		}

		public Vector3 right
		{
			get
			{
				Quaternion q = localRotation;
				return new Vector3(1 - 2 * (q.y * q.y + q.z * q.z), 2 * (q.x * q.y + q.w * q.z), 2 * (q.x * q.z - q.w * q.y));
			}
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			Vector3 world = position;
			if (m_parent != null)
			{
				m_parent.children.Remove(this);
			}
			m_parent = parent;
			if (parent != null)
			{
				parent.children.Add(this);
			}
			if (worldPositionStays)
			{
				position = world;
			}
		}

		public Transform Find(string name)
		{
			// Unity's Find also follows paths like a/b; this matches direct children only.
			return children.Find(child => child.name == name);
		}
	}
}
