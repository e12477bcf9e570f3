using UnityEngine;

namespace RenvaTra.Modules.KungFurys
{
	/// <summary>
	/// An enemy; hits the player it touches.
	/// </summary>
	public class Enemy : MonoBehaviour
	{
	}
}
