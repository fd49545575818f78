/*
 * Makes this object fall when something tagged "kristali" collides with it: the object gains a
 * Rigidbody and its collider becomes a trigger. While GameControl.deathPending is set, the pose
 * saved in Main is put back, the Rigidbody is removed and the collider is made solid again.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class chamtvreva : MonoBehaviour
{
	public chamtvreva() : base()
	{
		this.chartva = false;
		this.chavardnili = false;
	}

	private float dro;

	private Vector3 pozicia;

	private Quaternion poziciar;

	private bool chartva;

	private bool chavardnili;

	public void FixedUpdate()
	{
		if (chartva)
		{
			// Inside FixedUpdate, Time.deltaTime gives the fixed step, so with a 0.02 s step the
			// drop comes on the first fixed step after the hit.
			dro += Time.deltaTime;
			if (!(dro < 0.02f))
			{
				if (!this.gameObject.GetComponent(typeof(Rigidbody)))
				{
					this.gameObject.AddComponent(typeof(Rigidbody));
				}
				// A trigger collider no longer raises OnCollisionEnter, so a second hit can't
				// start a new drop until the reset turns isTrigger off.
				this.gameObject.collider.isTrigger = true;
				dro = 0f;
				chartva = false;
				chavardnili = true;
			}
		}
		if (GameControl.deathPending && this.gameObject.transform.position != pozicia && pozicia != Vector3.zero)
		{
			this.gameObject.transform.rotation = poziciar;
			this.gameObject.transform.position = pozicia;
			UnityEngine.Object.Destroy(this.rigidbody);
			this.gameObject.collider.isTrigger = false;
			chavardnili = false;
		}
	}

	public void OnCollisionEnter(Collision obieqti)
	{
		if (obieqti.gameObject.tag == "kristali")
		{
			chartva = true;
		}
	}

	public void Main()
	{
		pozicia = this.gameObject.transform.position;
		poziciar = this.gameObject.transform.rotation;
	}
}
