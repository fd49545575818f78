/*
 * Drives the level-select right arrow: it shows one preview from scena at gasacheniadgili and lets
 * the player step forward only up to the level saved for the current profile. Start and each click
 * read five slot files, where the first line is a profile name matched against profili and the
 * fourth line is a saved level number. The static turi holds the current index, which the play
 * button also reads. The static clone holds the current preview, so it can be destroyed before the
 * next one is shown.
 */
using UnityEngine;

public class rightarrow : MonoBehaviour
{
    /// <summary>
    /// On each allowed step, records whether there was an earlier preview to destroy.
    /// </summary>
    public static bool cashla = false;
    /// <summary>
    /// Set once the arrow may not advance; this class never clears it.
    /// </summary>
    public static bool gachedva = false;
    public static int turi = -1;

    public GUISkin gSkin;
    public GameObject gasacheniadgili;
    public static Transform clone;
    public GUIText profili;
    public Transform[] scena;
    public bool daketili = false;

    public void Start()
    {
        // All five files must exist, each with a numeric fourth line, or opening the file or
        // int.Parse throws; lines two and three are read and discarded.
        System.IO.StreamReader sr = new System.IO.StreamReader("saves/sloti1.qoqi");
        //reads that file--into first line
        string sloti1 = sr.ReadLine();
        string eni1 = sr.ReadLine();
        eni1 = sr.ReadLine();
        eni1 = sr.ReadLine();
        sr.Close();

        System.IO.StreamReader bib = new System.IO.StreamReader("saves/sloti2.qoqi");
        //reads that file--into first line
        string sloti2 = bib.ReadLine();
        string eni2 = bib.ReadLine();
        eni2 = bib.ReadLine();
        eni2 = bib.ReadLine();

        bib.Close();
        System.IO.StreamReader sr3 = new System.IO.StreamReader("saves/sloti3.qoqi");
        //reads that file--into first line
        string sloti3 = sr3.ReadLine();
        string eni3 = sr3.ReadLine();
        eni3 = sr3.ReadLine();
        eni3 = sr3.ReadLine();

        sr3.Close();

        System.IO.StreamReader sr4 = new System.IO.StreamReader("saves/sloti4.qoqi");
        //reads that file--into first line
        string sloti4 = sr4.ReadLine();
        string eni4 = sr4.ReadLine();
        eni4 = sr4.ReadLine();
        eni4 = sr4.ReadLine();

        sr4.Close();

        System.IO.StreamReader sr5 = new System.IO.StreamReader("saves/sloti5.qoqi");
        //reads that file--into first line
        string sloti5 = sr5.ReadLine();
        string eni5 = sr5.ReadLine();
        eni5 = sr5.ReadLine();
        eni5 = sr5.ReadLine();

        sr5.Close();

        // Later matching slots override earlier ones, and a saved 12 is clamped to 11.
        if (sloti1 == profili.text)
        {
            turi = int.Parse(eni1);
            if (turi == 12)
                turi = 11;
        }
        if (sloti2 == profili.text)
        {
            turi = int.Parse(eni2);
            if (turi == 12)
                turi = 11;
        }
        if (sloti3 == profili.text)
        {
            turi = int.Parse(eni3);
            if (turi == 12)
                turi = 11;
        }
        if (sloti4 == profili.text)
        {
            turi = int.Parse(eni4);
            if (turi == 12)
                turi = 11;
        }
        if (sloti5 == profili.text)
        {
            turi = int.Parse(eni5);
            if (turi == 12)
                turi = 11;
        }

        // With no matching slot, turi stays -1 and the preview wraps to the last scene, so 12
        // scenes gives index 11.
        clone = (Transform)Instantiate(scena[turi < 0 ? scena.Length + turi : turi], gasacheniadgili.transform.position, Quaternion.identity);
    }

    public void OnMouseDown()
    {
        System.IO.StreamReader sr = new System.IO.StreamReader("saves/sloti1.qoqi");
        //reads that file--into first line
        string sloti1 = sr.ReadLine();
        string eni1 = sr.ReadLine();
        eni1 = sr.ReadLine();
        eni1 = sr.ReadLine();
        sr.Close();

        System.IO.StreamReader bib = new System.IO.StreamReader("saves/sloti2.qoqi");
        //reads that file--into first line
        string sloti2 = bib.ReadLine();
        string eni2 = bib.ReadLine();
        eni2 = bib.ReadLine();
        eni2 = bib.ReadLine();

        bib.Close();
        System.IO.StreamReader sr3 = new System.IO.StreamReader("saves/sloti3.qoqi");
        //reads that file--into first line
        string sloti3 = sr3.ReadLine();
        string eni3 = sr3.ReadLine();
        eni3 = sr3.ReadLine();
        eni3 = sr3.ReadLine();

        sr3.Close();

        System.IO.StreamReader sr4 = new System.IO.StreamReader("saves/sloti4.qoqi");
        //reads that file--into first line
        string sloti4 = sr4.ReadLine();
        string eni4 = sr4.ReadLine();
        eni4 = sr4.ReadLine();
        eni4 = sr4.ReadLine();

        sr4.Close();

        System.IO.StreamReader sr5 = new System.IO.StreamReader("saves/sloti5.qoqi");
        //reads that file--into first line
        string sloti5 = sr5.ReadLine();
        string eni5 = sr5.ReadLine();
        eni5 = sr5.ReadLine();
        eni5 = sr5.ReadLine();

        sr5.Close();

        // A slot blocks advancing when turi has already reached its saved level. With a saved
        // level of 3, turi 2 passes and steps to 3; the next click finds 3 >= 3, keeps turi at 3
        // and sets daketili because 3 is not 11.
        if (sloti1 == profili.text && turi >= int.Parse(eni1))
        {
            turi = int.Parse(eni1);
            gachedva = true;
            if (turi != 11)
                daketili = true;
        }
        if (sloti2 == profili.text && turi >= int.Parse(eni2))
        {
            turi = int.Parse(eni2);
            gachedva = true;
            if (turi != 11)
                daketili = true;
        }
        if (sloti3 == profili.text && turi >= int.Parse(eni3))
        {
            turi = int.Parse(eni3);
            gachedva = true;
            if (turi != 11)
                daketili = true;
        }
        if (sloti4 == profili.text && turi >= int.Parse(eni4))
        {
            turi = int.Parse(eni4);
            gachedva = true;
            if (turi != 11)
                daketili = true;
        }
        if (sloti5 == profili.text && turi >= int.Parse(eni5))
        {
            turi = int.Parse(eni5);
            gachedva = true;
            if (turi != 11)
                daketili = true;
        }

        leftarrow.gachedva = false;

        leftarrowgui.guiTexture.texture = leftarrowtex;

        // Index 11 always blocks advancing.
        if (turi == 11)
            gachedva = true;
        if (gachedva == false)
        {
            // The bzriala behaviour is disabled before each preview is destroyed.
            if (leftarrow.clone)
            {
                ((Behaviour)leftarrow.clone.GetComponent("bzriala")).enabled = false;
                Destroy(leftarrow.clone.gameObject);
            }

            guiTexture.texture = downtex;

            if (clone)
            {
                cashla = true;
                ((Behaviour)clone.GetComponent("bzriala")).enabled = false;
                Destroy(clone.gameObject);
            }
            else
                cashla = false;

            // scena must have an entry at the new index.
            turi = turi + 1;
            clone = (Transform)Instantiate(scena[turi], gasacheniadgili.transform.position, Quaternion.identity);
        }
    }

    public void OnMouseUp()
    {
        // When blocked, daketili chooses locked over blocked; when unblocked, release and hover
        // show uptex and leaving shows downtex.
        if (gachedva) { if (daketili) guiTexture.texture = locked; else
            guiTexture.texture = blocked; } else
            guiTexture.texture = uptex;
    }

    public void OnMouseEnter()
    {
        if (gachedva) { if (daketili) guiTexture.texture = locked; else
            guiTexture.texture = blocked; } else
            guiTexture.texture = uptex;
    }

    public void OnMouseExit()
    {
        if (gachedva) { if (daketili) guiTexture.texture = locked; else
            guiTexture.texture = blocked; } else
            guiTexture.texture = downtex;
    }

    public Texture2D downtex;
    public Texture2D uptex;
    public Texture2D blocked;
    public Texture2D locked;
    public GUITexture leftarrowgui;
    public Texture2D leftarrowtex;

    public void OnGUI()
    {
        // Assign our loaded GUI Skin
        if (gSkin)
            GUI.skin = gSkin;
        else
            Debug.Log("StartMenuGUI : GUI Skin object missing!");

        // The x offset works out to zero, so the button sits at the left edge, one eighth of the
        // screen height above the bottom.
        if (GUI.Button(new Rect(Screen.width / 2 - Screen.width * 0.5f, Screen.height - Screen.height * 0.125f, 170, 50), "MAIN MENU"))
        {
            Application.LoadLevel(1);
        }
    }
}
