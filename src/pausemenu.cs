/*
 * Holds a GUI skin, a backdrop texture and private pause state fields.
 */
using UnityEngine;

public class pausemenu : MonoBehaviour
{
    private bool escmenu;
    private string onof;
    private bool music;

    public GUISkin gSkin;
    public Texture2D backdrop;

    private byte mtvleli;
}
