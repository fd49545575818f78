/*
 * Turns its own object about its local z axis at 20 degrees per second.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class ForwardSpinner : MonoBehaviour
{
	public void Update()
	{
		this.transform.Rotate(Vector3.forward * 20 * Time.deltaTime);
	}

	public void Main()
	{
	}
}
