// Stand-in for the on-screen stick plug-in's TouchController: GetAxis answers where the host holds
// the stick, each axis in -1..1.
using System;
using UnityEngine;

public class TouchController : MonoBehaviour
{
	// Set by the host; (0, 0) is the stick let go.
	public Vector2 stick;

	public float GetAxis(string axisName)
	{
		float value = axisName == "Horizontal" ? stick.x : axisName == "Vertical" ? stick.y : 0f;
		return Math.Clamp(value, -1f, 1f);
	}
}
