/*
 * Turns its own object about its local y axis at 20 degrees per second.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class bzriala : MonoBehaviour
{
	public void Update()
	{
		this.transform.Rotate(Vector3.up * 20 * Time.deltaTime);
	}

	public void Main()
	{
	}
}
