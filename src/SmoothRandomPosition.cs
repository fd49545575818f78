/*
 * Keeps this object wandering around its start position by adding a SmoothRandom offset, scaled
 * per axis by range, every frame.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SmoothRandomPosition : MonoBehaviour
{
	public float speed;

	public Vector3 range;

	public SmoothRandomPosition() : base()
	{
		speed = 1f;
		range = new Vector3(1f, 1f, 1f);
		this.noise = new Perlin();
	}

	private Perlin noise;

	private Vector3 position;

	public void Start()
	{
		position = this.transform.position;
	}

	public void Update()
	{
		// Scale multiplies axis by axis, so a range z of 0 pins z to its start value.
		this.transform.position = position + Vector3.Scale(SmoothRandom.GetVector3(speed), range);
	}

	public void Main()
	{
	}
}
