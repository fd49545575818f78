// The host's scenes: the objects that each level index holds, built and wired in code the way the game's scenes join
// them. Skins, textures and clips are blank placeholders; public strings start empty, as the engine's scenes keep them.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Host
{
    /// <summary>
    /// Objects built since the last Build began; With bumps it before placing each one, so the
    /// first object of a level sits at x 2, the second at x 4 and so on.
    /// </summary>
    static int placed;

    /// <summary>
    /// Engine.Load calls this with its building list open, so the scripts added here get no Main or
    /// Awake until it returns and everything below is wired. Index 0 is the splash, 15 holds only
    /// kaifistvis, 1 the menu, 14 the level choice, and every other index a playable level.
    /// </summary>
    static void Build(int level)
    {
        placed = 0;
        // The splash starts white with alpha 0, fully transparent.
        if (level == 0) Make("splash", typeof(Renderer), typeof(FadeAndLoadLevel)).GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0);
        else if (level == 15) Make("kaifistvis", typeof(kaifistvis));
        else
        {
            // Menu, level choice and play levels each get this profile GUIText, and their builders
            // hand its component on to the scripts that use it.
            var label = Make("profile", typeof(GUIText), typeof(profile)).GetComponent<GUIText>();
            if (level == 1) Menu(label);
            else if (level == 14) Select(label);
            else Play(label);
        }
        // Every public instance field still null after wiring is filled: strings become empty, and
        // a GUISkin, Texture2D or AudioClip field gets a new blank instance named after the field;
        // fields of other types stay null, and fields set above are kept.
        foreach (var b in Engine.objects.SelectMany(g => g.GetComponents<MonoBehaviour>()))
            foreach (var f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(b) == null))
                if (f.FieldType == typeof(string)) f.SetValue(b, "");
                else if (new[] { typeof(GUISkin), typeof(Texture2D), typeof(AudioClip) }.Contains(f.FieldType))
                    f.SetValue(b, Named((UnityEngine.Object)Activator.CreateInstance(f.FieldType), f.Name));
    }

    static UnityEngine.Object Named(UnityEngine.Object o, string name)
    {
        o.name = name;
        return o;
    }

    static GameObject Make(string name, params Type[] types) => With(new GameObject(name), types);

    /// <summary>
    /// A prefab is kept out of Engine.objects, so Find, frames and Report skip it, and its
    /// AddComponent calls run no Main or Awake until Instantiate copies it into the scene.
    /// </summary>
    static GameObject Prefab(string name, params Type[] types) => With(new GameObject(name, false), types);

    static GameObject With(GameObject g, Type[] types)
    {
        // Pre-increment: the third object built in a level lands at (6, 1, 10), each two units
        // further along x.
        g.transform.position = new Vector3(2 * ++placed, 1, 10);
        foreach (var t in types) g.AddComponent(t);
        return g;
    }

    static GUIText Text(string name, string text, bool shown = true)
    {
        var t = Make(name, typeof(GUIText)).GetComponent<GUIText>();
        t.text = text;
        // A hidden GUIText still exists, but Report lists only enabled ones.
        t.enabled = shown;
        return t;
    }

    static void Menu(GUIText label)
    {
        var warning = Text("warning", "This name is already taken", false);
        var selected = Text("selecdetprofil", "", false);
        var menu = Make("menu", typeof(menugui), typeof(highscores), typeof(chooseprofile), typeof(sheqmna), typeof(washla), typeof(controlsgui), typeof(keycombination));
        var choose = menu.GetComponent<chooseprofile>();
        var create = menu.GetComponent<sheqmna>();
        var delete = menu.GetComponent<washla>();
        // Only menugui, highscores and keycombination run at first; the other four scripts on this
        // object start disabled.
        choose.enabled = create.enabled = delete.enabled = menu.GetComponent<controlsgui>().enabled = false;
        menu.GetComponent<menugui>().profil = delete.profil = label;
        // One warning and one selected-profile GUIText are shared by chooseprofile, sheqmna and
        // washla.
        choose.warning = create.warning = delete.warning = warning;
        choose.selecdetprofil = create.selecdetprofil = delete.slectedprofile = selected;
    }

    static void Select(GUIText label)
    {
        // Range(2, 12) yields 2 through 13, so there are twelve previews named level 2 to level
        // 13, all prefabs outside the scene, in that order.
        var previews = Enumerable.Range(2, 12).Select(n => Prefab("level " + n, typeof(GUIText), typeof(bzriala))).ToArray();
        foreach (var p in previews) p.GetComponent<GUIText>().text = "preview of " + p.name;
        var spot = Make("gasacheniadgili");
        var right = Make("rightarrow", typeof(GUITexture), typeof(rightarrow));
        var left = Make("leftarrow", typeof(GUITexture), typeof(leftarrow));
        Make("PlayButton", typeof(GUITexture), typeof(PlayButton));
        var r = right.GetComponent<rightarrow>();
        var l = left.GetComponent<leftarrow>();
        // Both arrows share the one spot object and the same ordered array of preview transforms.
        r.gasacheniadgili = l.gasacheniadgili = spot;
        r.scena = l.scena = previews.Select(p => p.transform).ToArray();
        r.profili = label;
        r.leftarrowgui = left.GetComponent<GUITexture>();
        l.rightarrowgui = right.GetComponent<GUITexture>();
    }

    static void Play(GUIText label)
    {
        // These two GUITexts are handed to both gui and GameControl, so both scripts hold the same
        // objects.
        var crystals = Text("kristalebi", "0");
        var time = Text("drotextura", "0");
        var ball = Make("burti", typeof(Rigidbody), typeof(AudioSource), typeof(Collider), typeof(GameControl));
        ball.tag = "burti";
        // Tagged MainCamera so Camera.main finds it; MouseOrbit follows the ball's transform.
        var camera = Make("Main Camera", typeof(Camera), typeof(gui), typeof(MouseOrbit), typeof(pausemenu), typeof(controlsgui));
        camera.tag = "MainCamera";
        camera.GetComponent<MouseOrbit>().target = ball.transform;
        var end = camera.GetComponent<gui>();
        // Of this camera's scripts, only MouseOrbit and pausemenu run at first.
        end.enabled = camera.GetComponent<controlsgui>().enabled = false;
        end.kristalebi = crystals;
        end.drotextura = time;
        end.profili = label;
        end.kristback = Make("kristback", typeof(GUITexture)).GetComponent<GUITexture>();
        end.droback = Make("droback", typeof(GUITexture)).GetComponent<GUITexture>();
        var control = ball.GetComponent<GameControl>();
        control.kristalebi = crystals;
        control.drotextura = time;
        control.kamera = camera.GetComponent<Camera>();
        control.partiklebi = Prefab("partiklebi");
        control.gamcheni = Make("gamcheni");
        control.gamcheni.transform.position = ball.transform.position;
        control.plane = Make("plane", typeof(Collider));
        control.burti = ball.rigidbody;
        // Only sikvdili gets a solid collider, so the host's Touch sends it OnCollisionEnter and
        // OnCollisionExit, while bonusi, chekpoint and gasvla get OnTriggerEnter.
        foreach (var tag in new[] { "bonusi", "chekpoint", "sikvdili", "gasvla" })
        {
            var g = Make(tag, typeof(Collider));
            g.tag = tag;
            g.collider.isTrigger = tag != "sikvdili";
        }
        // Added after the loop because the loop made bonusi; during the build the new component
        // joins the building list and gets Main and Awake with the rest.
        var pickup = (bonus)Find("bonusi").AddComponent(typeof(bonus));
        pickup.garsi = Make("garsi");
        pickup.kristali = Make("kristali");
        Make("vardna", typeof(Collider), typeof(vardna));
        Make("vardna2", typeof(Collider), typeof(vardna2)).GetComponent<vardna2>().masa = 5;
        var drop = Make("chamovardna", typeof(Collider), typeof(chamovardna));
        drop.collider.isTrigger = true;
        drop.GetComponent<chamovardna>().masa = 5;
        drop.GetComponent<chamovardna>().chamosavardni = Make("chamosavardni", typeof(Collider));
        drop.GetComponent<chamovardna>().chamosavardni.tag = "kristali";
        Make("chamtvreva", typeof(Collider), typeof(chamtvreva));
        var raft = Make("tivtiva", typeof(Collider), typeof(tivtiva), typeof(Floater));
        raft.GetComponent<tivtiva>().masa = 1;
        raft.GetComponent<Floater>().enabled = false;
        Make("bzriala", typeof(bzriala));
        Make("ForwardSpinner", typeof(ForwardSpinner));
        Make("NewBehaviourScript", typeof(NewBehaviourScript)).GetComponent<NewBehaviourScript>().turi = Make("turi");
        Make("SmoothRandomPosition", typeof(SmoothRandomPosition));
        Make("gachena", typeof(gachena)).GetComponent<gachena>().burti = Prefab("snowball", typeof(Rigidbody));
        Make("respawn", typeof(respawn)).GetComponent<respawn>().spawnPrefab = Prefab("spawned");
        Make("MusicPlayer", typeof(AudioSource), typeof(MusicPlayer)).GetComponent<MusicPlayer>().musikebi =
            Enumerable.Range(0, 4).Select(i => (AudioClip)Named(new AudioClip { length = 30 }, "track " + i)).ToArray();
        Make("gashaveba", typeof(Renderer), typeof(gashaveba));
    }
}
