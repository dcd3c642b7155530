// Replacement for the UI tween plug-in's TweenPosition and TweenScale components, written from
// their callers: PlayForward enables the component and takes the object's localPosition (or
// localScale) from "from" to "to" over one second; disabling the component stops it.
using UnityEngine;

public abstract class ValueTween : MonoBehaviour
{
	public Vector3 from, to;
	float played = -1f;

	public void PlayForward()
	{
		enabled = true;
		played = 0f;
	}

	void Update()
	{
		if (played < 0f)
			return;
		played += Time.deltaTime;
		if (played >= 1f)
		{
			Apply(to);
			played = -1f;
		}
		else
			Apply(Vector3.Lerp(from, to, played));
	}

	protected abstract void Apply(Vector3 value);
}

public class TweenPosition : ValueTween
{
	protected override void Apply(Vector3 value)
	{
		transform.localPosition = value;
	}
}

public class TweenScale : ValueTween
{
	protected override void Apply(Vector3 value)
	{
		transform.localScale = value;
	}
}
