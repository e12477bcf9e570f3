// Unity engine stand-in.
namespace UnityEngine
{
	/// <summary>
	/// Base of engine objects; a destroyed one compares equal to null.
	/// </summary>
	public class Object
	{
		private bool destroyed;

		public virtual string name { get; set; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
				return aNull == bNull;
			return (object)a == (object)b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static void Destroy(Object target)
		{
			Component component = (Component)target;
			component.gameObject.components.Remove(component);
			component.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			Component source = original as Component;
			GameObject copy = new GameObject(source.gameObject.name + "(Clone)");
			copy.transform.localScale = source.transform.localScale;
			copy.transform.position = position;
			T result = null;
			foreach (Component component in source.gameObject.components)
			{
				if (component is Transform)
					continue;
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				if ((object)component == original)
					result = clone as T;
			}
			return result;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject gameObject in GameObject.all)
			{
				T found = gameObject.GetComponent<T>();
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
