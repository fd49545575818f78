/*
 * Fades this object's material alpha toward 0 while GameControl.ganateba is set and toward 1 while
 * GameControl.dabneleba is set, clamping the value back into range after each step.
 */
using System;
using Boo.Lang;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class gashaveba : MonoBehaviour
{
	public void Update()
	{
		float fadedAlpha;
		Color fadedColor;
		Color clampedFadedColor;
		float darkenedAlpha;
		Color darkenedColor;
		Color clampedDarkenedColor;
		if (GameControl.ganateba)
		{
			// Fading runs at 0.5 per second, so a full fade from 1 takes 2 seconds; with deltaTime
			// 0.016 the alpha goes from 1 to 0.992.
			fadedAlpha = this.renderer.material.color.a - 0.5f * Time.deltaTime;
			fadedColor = this.renderer.material.color;
			fadedColor.a = fadedAlpha;
			this.renderer.material.color = fadedColor;
			if (this.renderer.material.color.a < 0)
			{
				clampedFadedColor = this.renderer.material.color;
				clampedFadedColor.a = 0;
				this.renderer.material.color = clampedFadedColor;
			}
		}
		if (GameControl.dabneleba)
		{
			// Darkening runs seven times faster, at 3.5 per second, and takes about 0.29 seconds
			// from 0 to 1; when both flags are set, the net change is +3.0 per second.
			darkenedAlpha = this.renderer.material.color.a + 3.5f * Time.deltaTime;
			darkenedColor = this.renderer.material.color;
			darkenedColor.a = darkenedAlpha;
			this.renderer.material.color = darkenedColor;
			if (this.renderer.material.color.a > 1)
			{
				clampedDarkenedColor = this.renderer.material.color;
				clampedDarkenedColor.a = 1;
				this.renderer.material.color = clampedDarkenedColor;
			}
		}
	}

	public void Main()
	{
	}
}
