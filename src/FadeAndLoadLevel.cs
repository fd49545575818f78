/*
 * Fades the material alpha up by 0.2 per second until it reaches 0.7, then down by 0.5 per second,
 * and loads scene 1 once five seconds have passed.
 */
using System;
using UnityEngine;

[System.Serializable]
public class FadeAndLoadLevel : MonoBehaviour
{
	public float ElapsedTime;
	public bool IsFadingIn;
	public FadeAndLoadLevel()
	{
		this.IsFadingIn = true;
	}

	public void Update()
	{
		if (IsFadingIn)
		{
			float alpha= renderer.material.color.a+0.2f*Time.deltaTime;
			Color alphachange=renderer.material.color;
			alphachange.a=alpha;
			renderer.material.color=alphachange;
		}
		// Nothing sets the flag back to true, so fading out starts on the same frame alpha reaches
		// 0.7 and continues on every later frame.
		if(renderer.material.color.a >= 0.7f)
		{
			IsFadingIn=false;
		}
		if(!IsFadingIn)
		{
			float alpha= renderer.material.color.a-0.5f*Time.deltaTime;
			Color alphachange=renderer.material.color;
			alphachange.a=alpha;
			renderer.material.color=alphachange;
		}
		this.ElapsedTime += Time.deltaTime;
		if(this.ElapsedTime >= 5)
		{
			Application.LoadLevel(1);
		}
	}

	public void Main()
	{
	}
}
