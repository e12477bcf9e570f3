/*
 * Empty marker behaviour; the class declares no members of its own.
 */
using UnityEngine;

public class SortingLayerExposed : MonoBehaviour {}
