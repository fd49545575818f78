/*
 * Drops this object 0.1 seconds after something tagged "burti" hits it, by adding a Rigidbody with
 * mass masa and enabling Floater. Main records the starting position and rotation. While
 * GameControl.deathPending is set and the object has moved, it is put back there, Floater is
 * disabled and the Rigidbody is removed.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class tivtiva : MonoBehaviour
{
	public int masa;
	private float dro;
	private Vector3 pozicia;
	private Quaternion poziciar;
	private bool chartva;
	private bool chavardnili;
	public tivtiva()
	{
		this.chartva = false;
		this.chavardnili = false;
	}

	public void FixedUpdate()
	{
		if (chartva)
		{
			this.dro += Time.deltaTime;
			// dro is not reset by a repeat hit, so the delay counts from the first hit after the
			// last drop.
			if (this.dro >= 0.1)
			{
				// Stops a second Rigidbody being added if the object is hit again before a reset;
				// the mass is set only when the body is added.
				if (!this.gameObject.GetComponent(typeof(Rigidbody)))
				{
					this.gameObject.AddComponent(typeof(Rigidbody));
					this.gameObject.rigidbody.mass = masa;
					this.gameObject.GetComponent<Floater>().enabled = true;
				}
				this.dro = 0;
				this.chartva = false;
				this.chavardnili = true;
			}
		}
		// pozicia stays at zero until Main stores the start position. An object whose start is
		// exactly the origin is therefore never put back.
		if (GameControl.deathPending && this.gameObject.transform.position != this.pozicia && this.pozicia != Vector3.zero)
		{
			this.gameObject.transform.rotation = this.poziciar;
			this.gameObject.transform.position = this.pozicia;
			this.gameObject.GetComponent<Floater>().enabled = false;
			UnityEngine.Object.Destroy(this.rigidbody);
			this.chavardnili = false;
		}
	}

	public void OnCollisionEnter(Collision obieqti)
	{
		if (obieqti.gameObject.tag == "burti")
		{
			this.chartva = true;
		}
	}

	public void Main()
	{
		this.pozicia = this.gameObject.transform.position;
		this.poziciar = this.gameObject.transform.rotation;
	}
}
