using System;
using UnityEngine;

namespace RenvaTra.Modules.KungFurys
{
	/// <summary>
	/// The player; tells when an enemy hits it.
	/// </summary>
	public class Player : MonoBehaviour
	{
		public event Action<Player, Enemy> onHit;

		private void OnTriggerEnter(Collider other)
		{
			Enemy enemy = other.transform.GetComponent<Enemy>();
			if (enemy != null && onHit != null)
				onHit(this, enemy);
		}
	}
}
