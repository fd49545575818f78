// Each test plays the game on the host's levels in a fresh temporary folder holding a copy of saves/. The scripts
// keep static state, as in the engine, so the tests run one at a time and each starts from the game's first state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    readonly List<string> folders = new List<string>();

    protected Play() => Run(true);

    /// <summary>Starts a run of the game: in a fresh folder holding a copy of saves/, or else in the same folder.</summary>
    protected void Run(bool fresh)
    {
        if (fresh)
        {
            var folder = Directory.CreateTempSubdirectory("game").FullName;
            folders.Add(folder);
            Directory.CreateDirectory(Path.Combine(folder, "saves"));
            foreach (var f in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "saves")))
                File.Copy(f, Path.Combine(folder, "saves", Path.GetFileName(f)));
            Directory.SetCurrentDirectory(folder);
        }
        GameControl.deathPending = GameControl.dabneleba = Engine.quit = false;
        GameControl.ganateba = true;
        rightarrow.turi = -1;
        rightarrow.gachedva = leftarrow.gachedva = false;
        chooseprofile.selectedSlot = null;
        Input.axes.Clear();
        Host.Start();
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(AppContext.BaseDirectory);
        foreach (var folder in folders) Directory.Delete(folder, true);
    }

    /// <summary>Types the commands into the host and gives what it printed for the last one.</summary>
    protected static string Do(params string[] commands) => commands.Select(Host.Do).ToArray().Last();

    protected static string[] Slot(int n) => File.ReadAllLines($"saves/sloti{n}.qoqi");

    protected static void Save(int n, string name, int crystals, float time, int level) =>
        File.WriteAllLines($"saves/sloti{n}.qoqi", new[] { name, crystals.ToString(), time.ToString(), level.ToString() });

    protected static string Profile
    {
        get => File.ReadAllText("saves/profile.qoqi").Trim();
        set => File.WriteAllText("saves/profile.qoqi", value + "\n");
    }

    protected static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name);

    protected static void Near(Vector3 expected, Vector3 actual, float within = 0.05f)
    {
        Assert.InRange(actual.x, expected.x - within, expected.x + within);
        Assert.InRange(actual.y, expected.y - within, expected.y + within);
        Assert.InRange(actual.z, expected.z - within, expected.z + within);
    }
}
