/*
 * Each MimicPosition call copies the source's local position, scaled per axis by positionFactor,
 * onto this object. An all-zero factor leaves this object where it is.
 */
using UnityEngine;
using RenvaTra.ProgrammableValidation;
using RenvaTra.InCommon;

public class HelloMimicPosition : PVMonoBehaviour
{
	[SerializeField]
	private Transform source;
	[SerializeField]
	private Vector3 positionFactor;

	protected override void OnValidation(OperationResultHandler pResultHandler)
	{
		AssertNotNull(source, "source");
	}

	public void MimicPosition()
	{
		if (positionFactor != Vector3.zero)
		{
			Vector3 pos = source.localPosition;
			pos.x *= positionFactor.x;
			pos.y *= positionFactor.y;
			pos.z *= positionFactor.z;

			transform.localPosition = pos;
		}
	}
}
