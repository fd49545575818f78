/*
 * Spins turi about its own z axis at 80 degrees per second, whatever the frame rate.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
	public GameObject turi;

	public Transform[] turebi;

	public void Update()
	{
		turi.transform.Rotate(Vector3.forward * 80 * Time.deltaTime);
	}

	public void Main()
	{
	}
}
