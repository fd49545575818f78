/*
 * Drops chamosavardni when something tagged "burti" enters this trigger: after 0.1 seconds it
 * gains a Rigidbody of mass masa. While GameControl.deathPending is set, the pose saved in Main is
 * put back and the Rigidbody is removed.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class chamovardna : MonoBehaviour
{
	public int masa;

	public GameObject chamosavardni;

	public chamovardna() : base()
	{
		this.chartva = false;
		this.chavardnili = false;
	}

	private float dro;

	private Vector3 pozicia;

	private Quaternion poziciar;

	private bool chartva;

	private bool chavardnili;

	public void Update()
	{
		if (chartva)
		{
			dro += Time.deltaTime;
			// dro counts up from the trigger, so at 60 frames per second the drop comes around the
			// sixth frame, when dro reaches about 0.1.
			if (!(dro < 0.1f))
			{
				if (!chamosavardni.GetComponent(typeof(Rigidbody)))
				{
					chamosavardni.AddComponent(typeof(Rigidbody));
					// Mass is set only when the Rigidbody is added here, so an existing Rigidbody
					// keeps its own mass.
					chamosavardni.rigidbody.mass = masa;
				}
				dro = 0f;
				chartva = false;
				chavardnili = true;
			}
		}
		// A saved position of exactly Vector3.zero counts as not yet captured, so an object placed
		// at the origin is never reset, and an object that turned without moving keeps its
		// rotation.
		if (GameControl.deathPending && chamosavardni.transform.position != pozicia && pozicia != Vector3.zero)
		{
			chamosavardni.transform.rotation = poziciar;
			chamosavardni.transform.position = pozicia;
			UnityEngine.Object.Destroy(chamosavardni.rigidbody);
			chavardnili = false;
		}
	}

	public void OnTriggerEnter(Collider obieqti)
	{
		if (obieqti.gameObject.tag == "burti")
		{
			chartva = true;
		}
	}

	public void Main()
	{
		pozicia = chamosavardni.transform.position;
		poziciar = chamosavardni.transform.rotation;
	}
}
