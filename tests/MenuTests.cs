// Jobs 1 to 9: the main menu's profiles, buttons, controls and high scores, the secret code and the secret level.
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void ProfileLabelShowsTheFirstLineOfTheProfileFile()
    {
        Profile = "Nino";
        Assert.Contains("text profile: Nino", Do("load 1"));
    }
}
