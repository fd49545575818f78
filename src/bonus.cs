/*
 * Spins garsi about its local z axis at 80 degrees per second and kristali about its local y axis
 * at 80 degrees per second in the negative direction.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class bonus : MonoBehaviour
{
	public GameObject garsi;

	public GameObject kristali;

	public void Update()
	{
		garsi.transform.Rotate(Vector3.forward * 80 * Time.deltaTime);
		kristali.transform.Rotate(Vector3.up * -80 * Time.deltaTime);
	}

	public void Main()
	{
	}
}
