/*
 * Loads scene 0 as soon as any key is pressed, checked once per frame.
 */
#pragma warning disable 168
#pragma warning disable 219

[System.Serializable]
public class kaifistvis : UnityEngine.MonoBehaviour
{
	public virtual void Update()
	{
		if (UnityEngine.Input.anyKeyDown)
		{
			UnityEngine.Application.LoadLevel(0);
		}
	}

	public virtual void Main()
	{
	}
}
