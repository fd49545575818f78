/*
 * Drops this object half a second after something tagged "burti" hits it: a Rigidbody is added and
 * the collider becomes a trigger, so the object no longer collides physically and falls through.
 * Main stores the starting pose. While GameControl.deathPending is set and the object has moved,
 * it is put back, the Rigidbody is removed and the collider becomes solid again.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class vardna : MonoBehaviour
{
	private float dro;
	private Vector3 pozicia;
	private Quaternion poziciar;
	private bool chartva;
	private bool chavardnili;
	public vardna()
	{
		this.chartva = false;
		this.chavardnili = false;
	}

	public void Update()
	{
		if (chartva)
		{
			this.dro += Time.deltaTime;
			// The timer runs in Update, so the 0.5 second delay follows frame time rather than
			// physics steps.
			if (this.dro >= 0.5)
			{
				if (!this.gameObject.GetComponent(typeof(Rigidbody)))
				{
					this.gameObject.AddComponent(typeof(Rigidbody));
				}
				this.gameObject.collider.isTrigger = true;
				this.dro = 0;
				this.chartva = false;
				this.chavardnili = true;
			}
		}
		// If the start position is exactly the origin, this reset never fires.
		if (GameControl.deathPending && this.gameObject.transform.position != this.pozicia && this.pozicia != Vector3.zero)
		{
			this.gameObject.transform.rotation = this.poziciar;
			this.gameObject.transform.position = this.pozicia;
			UnityEngine.Object.Destroy(this.rigidbody);
			this.gameObject.collider.isTrigger = false;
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
