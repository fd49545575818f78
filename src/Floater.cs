/*
 * Keeps a fallen float on the water: while enabled, and while the object sits below waterLevel,
 * pushes its Rigidbody up, harder the deeper it sits. tivtiva switches it on when the float starts
 * to fall and off when the float is put back.
 */
using System;
using UnityEngine;

[Serializable]
public class Floater : MonoBehaviour
{
	public float waterLevel;

	/// <summary>
	/// Upward acceleration per metre of depth; at 20 the float rests about half a metre under.
	/// </summary>
	public float floatForce = 20f;

	public void FixedUpdate()
	{
		float depth = waterLevel - this.transform.position.y;
		if (depth > 0 && this.rigidbody)
		{
			this.rigidbody.AddForce(Vector3.up * depth * floatForce * this.rigidbody.mass);
		}
	}
}
