// Unity engine stand-in.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A part of a game object.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			Collect(transform, includeInactive, found);
			return found.ToArray();
		}

		public void SendMessage(string methodName, object value = null)
		{
			gameObject.SendMessage(methodName, value);
		}

		private static void Collect<T>(Transform node, bool includeInactive, List<T> found)
		{
			if (!includeInactive && !node.gameObject.activeSelf)
				return;
			foreach (Component component in node.gameObject.components)
			{
				if (component is T)
					found.Add((T)(object)component);
			}
			foreach (Transform child in node.children)
				Collect(child, includeInactive, found);
		}
	}
}
