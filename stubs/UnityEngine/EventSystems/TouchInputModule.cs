// Unity engine stand-in.
namespace UnityEngine.EventSystems
{
	/// <summary>
	/// An empty UI event component.
	/// </summary>
	public class TouchInputModule : MonoBehaviour
	{
	}
}
