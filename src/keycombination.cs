/*
 * Watches the keyboard for a fixed ten-key sequence built in Main and loads scene 15 once the
 * whole sequence is typed in order.
 */
#pragma warning disable 219
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class keycombination : UnityEngine.MonoBehaviour
{
	public UnityScript.Lang.Array paroli;

	public int index;

	public keycombination()
	{
		this.paroli = new UnityScript.Lang.Array();
		this.index = 0;
	}

	/// <summary>
	/// index counts correct keys so far. A wrong key resets it to 0 without being retried as the
	/// first key.
	/// </summary>
	public virtual void Update()
	{
		if (UnityEngine.Input.GetKeyDown((string)this.paroli[this.index]))
		{
			this.index = checked(this.index + 1);
			if (this.index == this.paroli.length)
			{
				UnityEngine.Application.LoadLevel(15);
				this.index = 0;
			}
		}
		else
		{
			if (UnityEngine.Input.anyKeyDown && !UnityEngine.Input.GetKeyDown((string)this.paroli[this.index]))
			{
				this.index = 0;
			}
		}
	}

	public virtual void Main()
	{
		// Update reads paroli[index], so this list must be filled before the first Update.
		this.paroli.Push("j");
		this.paroli.Push("o");
		this.paroli.Push("h");
		this.paroli.Push("n");
		this.paroli.Push("space");
		this.paroli.Push("s");
		this.paroli.Push("m");
		this.paroli.Push("i");
		this.paroli.Push("t");
		this.paroli.Push("h");
	}
}
