/*
 * Drives a left arrow button that steps back through scene prefabs. A click lowers the shared
 * counter rightarrow.turi, destroys the object either arrow last spawned, and instantiates
 * scena[turi] at gasacheniadgili. When turi is already 0 or less, the click only marks the arrow
 * as blocked. The mouse handlers switch its texture between up, down and blocked.
 */
#pragma warning disable 219
using System;

using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class leftarrow : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject gasacheniadgili;

	public static UnityEngine.Transform clone;

	public UnityEngine.Transform[] scena;

	public UnityEngine.Texture2D downtex;

	public UnityEngine.Texture2D uptex;

	public UnityEngine.Texture2D blocked;

	public UnityEngine.Texture2D locked;

	public UnityEngine.GUITexture rightarrowgui;

	public UnityEngine.Texture2D rightarrowtex;

	public static bool cashla = false;

	public static bool gachedva = false;

	public virtual void OnMouseDown()
	{
		rightarrow.gachedva = false;
		this.rightarrowgui.texture = this.rightarrowtex;
		if (!(rightarrow.turi > 0))
		{
			// This class only ever sets its own flag to true, so once it is blocked, clicks here
			// do nothing until the flag is cleared.
			leftarrow.gachedva = true;
		}

		if (!(leftarrow.gachedva))
		{
			if (rightarrow.clone)
			{
				((UnityEngine.Behaviour)rightarrow.clone.GetComponent("bzriala")).enabled = false;
				UnityEngine.Object.Destroy(rightarrow.clone.gameObject);
			}

			this.guiTexture.texture = this.downtex;
			if (leftarrow.clone)
			{
				// cashla records whether this click replaced an earlier left clone.
				leftarrow.cashla = true;
				((UnityEngine.Behaviour)leftarrow.clone.GetComponent("bzriala")).enabled = false;
				UnityEngine.Object.Destroy(leftarrow.clone.gameObject);
			}
			else
			{
				leftarrow.cashla = false;
			}

			// Example: turi 2 becomes 1 and scena[1] is spawned.
			rightarrow.turi = checked(rightarrow.turi - 1);
			leftarrow.clone = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.scena[rightarrow.turi], this.gasacheniadgili.transform.position, UnityEngine.Quaternion.identity);
		}
	}

	public virtual void OnMouseUp()
	{
		if (leftarrow.gachedva)
		{
			this.guiTexture.texture = this.blocked;
		}
		else
		{
			this.guiTexture.texture = this.uptex;
		}
	}

	public virtual void OnMouseEnter()
	{
		if (leftarrow.gachedva)
		{
			this.guiTexture.texture = this.blocked;
		}
		else
		{
			this.guiTexture.texture = this.uptex;
		}
	}

	public virtual void OnMouseExit()
	{
		if (leftarrow.gachedva)
		{
			this.guiTexture.texture = this.blocked;
		}
		else
		{
			this.guiTexture.texture = this.downtex;
		}
	}

	public virtual void Main()
	{
	}
}
