// Unity engine stand-in: whether the network can be reached.
namespace UnityEngine
{
	/// <summary>
	/// Network reachability.
	/// </summary>
	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork,
	}
}
