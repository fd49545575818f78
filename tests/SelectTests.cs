// Jobs 10 to 13: the splash and the level select's arrows and Play button.
using System.Linq;
using UnityEngine;
using Xunit;

public class SelectTests : Play
{
    /// <summary>
    /// Previews are the copies whose names end in (Clone), and every check expects exactly one.
    /// </summary>
    static string[] Previews() => Engine.objects.Where(g => g.name.EndsWith("(Clone)")).Select(g => g.name).ToArray();

    static string Look(string arrow) => Find(arrow).GetComponent<GUITexture>().texture.name;

    [Fact]
    public void SplashFadesInToSevenTenthsThenOutAndOpensTheMenuAfterFiveSeconds()
    {
        var look = Find("splash").GetComponent<Renderer>().material;
        float top = 0;
        // Alpha is sampled every 0.1 s for 4 s. The peak must be about 0.7, and the last value
        // must be at least 0.2 below it.
        for (int i = 0; i < 40; i++)
        {
            Do("wait 0.1");
            top = System.Math.Max(top, look.color.a);
        }
        Assert.InRange(top, 0.68f, 0.71f);
        Assert.True(look.color.a < top - 0.2f);
        // At 4.8 s scene 0 is still loaded, and by 5 s the menu shows.
        Assert.Contains("level 0", Do("wait 0.8"));
        Assert.Contains("Button: NEW GAME", Do("wait 0.2"));
    }

    [Fact]
    public void RightArrowStepsUpToTheProfilesLevelThenShowsItLocked()
    {
        // Saved level 3 opens on preview 5. Two lefts and a right give preview 4 with the pressed
        // look, and rights beyond 5 stay on 5 and show locked.
        Save(2, "Nino", 3, 40, 3);
        Profile = "Nino";
        Do("load 14");
        Assert.Equal(new[] { "level 5(Clone)" }, Previews());
        Do("click leftarrow", "click leftarrow", "click rightarrow");
        Assert.Equal(new[] { "level 4(Clone)" }, Previews());
        Assert.Equal("downtex", Look("rightarrow"));
        Do("click rightarrow", "click rightarrow");
        Assert.Equal(new[] { "level 5(Clone)" }, Previews());
        Assert.Equal("locked", Look("rightarrow"));
        Assert.Contains("level 1", Do("click MAIN MENU"));
    }

    [Fact]
    public void RightArrowLooksBlockedAtTheLastLevelAndShowsTheLastPreviewWithNoSlot()
    {
        // Saved level 12 opens on preview 13, where right looks blocked.
        Save(5, "Nino", 30, 400, 12);
        Profile = "Nino";
        Do("load 14");
        Assert.Equal(new[] { "level 13(Clone)" }, Previews());
        Do("click rightarrow");
        Assert.Equal("blocked", Look("rightarrow"));
        Profile = "Dato";
        // turi is static, so it is reset here the way Run resets it. The reload then uses a
        // profile held by no slot, which still shows the last preview.
        rightarrow.turi = -1;
        Do("load 14");
        Assert.Equal(new[] { "level 13(Clone)" }, Previews());
    }

    [Fact]
    public void LeftArrowStepsLeftAndIsBlockedAtTheFirst()
    {
        // One left gives preview 2. A second left is refused, shows blocked and leaves turi at 0.
        Save(1, "Nino", 1, 10, 1);
        Profile = "Nino";
        Do("load 14", "click leftarrow");
        Assert.Equal(new[] { "level 2(Clone)" }, Previews());
        Assert.Equal("downtex", Look("leftarrow"));
        Do("click leftarrow");
        Assert.Equal(new[] { "level 2(Clone)" }, Previews());
        Assert.Equal("blocked", Look("leftarrow"));
        Assert.Equal(0, rightarrow.turi);
    }

    [Fact]
    public void PlayButtonLoadsThePreviewedLevel()
    {
        // Saved level 2, then one left; Play then loads scene 3, the previewed level.
        Save(3, "Nino", 2, 20, 2);
        Profile = "Nino";
        Assert.Contains("level 3", Do("load 14", "click leftarrow", "click PlayButton"));
    }
}
