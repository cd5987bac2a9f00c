/*
 * Serializable pair of min and max 2D vectors, so both show as editable fields in the Unity
 * inspector.
 */
using UnityEngine;


[System.Serializable]
public class Boundary
{
	public Vector2	min;
	public Vector2	max;
}
