/*
 * Spawns one copy of burti at this object's position and rotation when Start runs, and keeps no
 * reference to the copy.
 */
using System;
using Boo.Lang;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class gachena : MonoBehaviour
{
	public GameObject burti;

	public void Start()
	{
		UnityEngine.Object.Instantiate(burti, this.transform.position, this.transform.rotation);
	}

	public void Main()
	{
	}
}
