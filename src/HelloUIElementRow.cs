/*
 * Keeps a horizontal row of direct child RectTransforms sorted by world x, so elements can be
 * cycled from one end to the other. Validation rebuilds the list from the hierarchy. The push
 * methods place an element flush against the current end before adding it, and the pop methods
 * remove an end element without moving it.
 */
using System.Collections.Generic;
using UnityEngine;
using RenvaTra;
using RenvaTra.ProgrammableValidation;
using RenvaTra.InCommon;

public class HelloUIElementRow : PVMonoBehaviour
{
	[SerializeField]
	private List<RectTransform> elements = new List<RectTransform>();
	
	protected override void OnValidation(OperationResultHandler pResultHandler)
	{
		// GetComponentsInChildren also returns this object's own RectTransform and any deeper
		// descendants; the parent test below keeps only direct children.
		elements.Clear();

		RectTransform[] found = GetComponentsInChildren<RectTransform>(true);
		for (int t = 0; t < found.Length; ++t)
		{
			if (found[t].parent == transform)
				elements.Add(found[t]);
		}

		if (elements.Count > 0)
		{
			elements.Sort(delegate(RectTransform a, RectTransform b) {
				if (a.position.x < b.position.x)
					return -1;
				else if (a.position.x == b.position.x)
					return 0;
				return 1;
			});
		}
	}
	
	public bool Empty
	{
		get { return elements.Count == 0; }
	}

	private RectTransform Left
	{
		get { return (elements.Count > 0) ? elements[0] : null; }
	}

	private RectTransform Right
	{
		get{ return (elements.Count > 0) ? elements[elements.Count-1] : null; }
	}

	public float ExtremeLeft
	{
		// Left edge in world x. For example, position 100, width 50, scale 1 and pivot 0.5 give
		// 100 − 25 = 75. This needs a non-empty row, which is why KuFuParallax checks Empty first.
		get { return Left.position.x - Left.rect.width * Left.localScale.x * Left.pivot.x; }
	}

	public float ExtremeRight
	{
		get{ return Right.position.x + Right.rect.width * Right.localScale.x * (1f - Right.pivot.x); }
	}

	public void PushLeft(RectTransform element)
	{
		if (element == null)
			return;

		if (elements.Count > 0)
		{
			// The offset adds the new element's part right of its pivot to the left end's part
			// left of its pivot, so the two edges meet.
			element.localPosition = Left.localPosition + Vector3.left * (
				(element.rect.width * Left.localScale.x * (1f - element.pivot.x))
				+ (Left.rect.width * Left.localScale.x * Left.pivot.x));
		}
		else
		{
			element.localPosition = Vector3.zero;
		}

		elements.Insert(0, element);
	}

	public void PushRight(RectTransform element)
	{
		if (element == null)
			return;

		if (elements.Count > 0)
		{
			element.localPosition = Right.localPosition + Vector3.right * (
				(element.rect.width * Right.localScale.x * (element.pivot.x))
				+ (Right.rect.width * Right.localScale.x * (1f - Right.pivot.x)));
		}
		else
		{
			element.localPosition = Vector3.zero;
		}

		elements.Add(element);
	}

	public RectTransform PopLeft()
	{
		if (elements.Count == 0)
			return null;

		RectTransform result = elements[0];
		elements.RemoveAt(0);
		
		return result;
	}

	public RectTransform PopRight()
	{
		if (elements.Count == 0)
			return null;

		RectTransform result = elements[elements.Count-1];
		elements.RemoveAt(elements.Count-1);
		
		return result;
	}
}
