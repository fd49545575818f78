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
		((UnityEngine.Component)this.rightarrowgui).GetComponent<UnityEngine.GUITexture>().texture = this.rightarrowtex;
		if (!(rightarrow.turi > 0))
		{
			leftarrow.gachedva = true;
		}

		if (!(leftarrow.gachedva))
		{
			if (((UnityEngine.Object)rightarrow.clone))
			{
				RuntimeServices.SetProperty(((UnityEngine.Component)rightarrow.clone).GetComponent("bzriala"), "enabled", false);
				UnityEngine.Object.Destroy(rightarrow.clone.gameObject);
			}

			((UnityEngine.Component)this).GetComponent<UnityEngine.GUITexture>().texture = this.downtex;
			if (((UnityEngine.Object)leftarrow.clone))
			{
				leftarrow.cashla = true;
				RuntimeServices.SetProperty(((UnityEngine.Component)leftarrow.clone).GetComponent("bzriala"), "enabled", false);
				UnityEngine.Object.Destroy(leftarrow.clone.gameObject);
			}
			else
			{
				leftarrow.cashla = false;
			}

			rightarrow.turi = checked(rightarrow.turi - 1);
			UnityEngine.Transform[] temp_indexable_array1 = this.scena;
			leftarrow.clone = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(temp_indexable_array1[RuntimeServices.NormalizeArrayIndex(temp_indexable_array1, rightarrow.turi)], this.gasacheniadgili.transform.position, UnityEngine.Quaternion.identity));
		}
	}

	public virtual void OnMouseUp()
	{
		if (leftarrow.gachedva)
		{
			((UnityEngine.Component)this).GetComponent<UnityEngine.GUITexture>().texture = this.blocked;
		}
		else
		{
			((UnityEngine.Component)this).GetComponent<UnityEngine.GUITexture>().texture = this.uptex;
		}
	}

	public virtual void OnMouseEnter()
	{
		if (leftarrow.gachedva)
		{
			((UnityEngine.Component)this).GetComponent<UnityEngine.GUITexture>().texture = this.blocked;
		}
		else
		{
			((UnityEngine.Component)this).GetComponent<UnityEngine.GUITexture>().texture = this.uptex;
		}
	}

	public virtual void OnMouseExit()
	{
		if (leftarrow.gachedva)
		{
			((UnityEngine.Component)this).GetComponent<UnityEngine.GUITexture>().texture = this.blocked;
		}
		else
		{
			((UnityEngine.Component)this).GetComponent<UnityEngine.GUITexture>().texture = this.downtex;
		}
	}

	public virtual void Main()
	{
	}
}
