/*
 * Endless parallax strip. Each LateUpdate, after the mimic repositions, the row is recycled to
 * keep covering the camera. The rightmost element moves to the left end, or the leftmost to the
 * right end, whenever that edge comes within minPadding of the camera's x.
 */
using UnityEngine;
using RenvaTra.ProgrammableValidation;
using RenvaTra.InCommon;

public class KuFuParallax : PVMonoBehaviour
{
	[SerializeField]
	private float minPadding;
	[SerializeField]
	private HelloUIElementRow row;
	[SerializeField]
	private HelloMimicPosition mimic;
	[SerializeField]
	private Transform cameraTransform;

	protected override void OnValidation(OperationResultHandler pResultHandler)
	{
		AssertNotNull(row, "row");
		AssertNotNull(mimic, "mimic");
	}
	
	void LateUpdate() {
		if (row.Empty)
			return;

		mimic.MimicPosition();
		MoveRow();
	}

	private void MoveRow()
	{
		float target = cameraTransform.position.x;
		if (row.ExtremeLeft > target - minPadding)
		{
			RectTransform r = row.PopRight();
			row.PushLeft(r);
		}

		if (row.ExtremeRight < target + minPadding)
		{
			RectTransform r = row.PopLeft();
			row.PushRight(r);
		}
	}
}
