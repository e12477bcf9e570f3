// Unity engine stand-in: UI event handling (no UI here).
namespace UnityEngine.EventSystems
{
	/// <summary>
	/// An empty UI event component.
	/// </summary>
	public class EventSystem : MonoBehaviour
	{
	}
}
