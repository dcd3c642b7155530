// Stand-in for the Unity engine's UI Image: shown while enabled; CrossFadeAlpha brings its alpha to
// the target over the given time.
using System;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fadeFrom = 1f, fadeTo = 1f, fadeStart, fadeDuration;

		public float alpha
		{
			get
			{
				if (fadeDuration <= 0f)
					return fadeTo;
				float done = Math.Clamp((Time.time - fadeStart) / fadeDuration, 0f, 1f);
				return fadeFrom + (fadeTo - fadeFrom) * done;
			}
		}

		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			fadeFrom = this.alpha;
			fadeTo = alpha;
			fadeStart = Time.time;
			fadeDuration = duration;
		}
	}
}
