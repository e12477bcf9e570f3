/*
 * On Awake, places the object between its 4:3 and 16:9 positions according to the screen aspect.
 * Lerp clamps the step, so wider or narrower screens get the end positions.
 */
using UnityEngine;

public class HelloAspectRatioPosition : MonoBehaviour
{
	private const float AR_16_9 = 16f/9f;
	private const float AR_4_3 = 4f/3f;
	private const float AR_RANGE = AR_16_9 - AR_4_3;

	[SerializeField]
	private Vector3 position16_9;
	[SerializeField]
	private Vector3 position4_3;

	private void Awake()
	{
		float aspect = Screen.width / (float) Screen.height;
		float step = (aspect - AR_4_3) / AR_RANGE;

		transform.localPosition = Vector3.Lerp(position4_3, position16_9, step);
	}
}
