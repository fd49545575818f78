/*
 * A click loads scene rightarrow.turi + 2, so turi 3 loads scene 5; hover, press and exit swap
 * between two textures.
 */
using UnityEngine;

public class PlayButton : MonoBehaviour
{
    public Texture2D uptex;
    public Texture2D downtex;

    public void OnMouseDown()
    {
        guiTexture.texture = uptex;

        Application.LoadLevel(rightarrow.turi + 2);
    }

    public void OnMouseUp()
    {
        guiTexture.texture = downtex;
    }

    public void OnMouseEnter()
    {
        guiTexture.texture = downtex;
    }

    public void OnMouseExit()
    {
        guiTexture.texture = uptex;
    }
}
