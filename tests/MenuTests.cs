// Jobs 1 to 9: the main menu's profiles, buttons, controls and high scores, the secret code and the secret level.
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void ProfileLabelShowsTheFirstLineOfTheProfileFile()
    {
        // The setter writes the name with a trailing newline, and the label must show only the
        // first line.
        Profile = "Nino";
        Assert.Contains("text profile: Nino", Do("load 1"));
    }

    [Fact]
    public void PickerListsTheSlotsAndLoadMakesTheClickedOneTheProfile()
    {
        // Slot 3 holds Dato, so the picker must list the five slots in order, Empty for the rest,
        // followed by Load.
        Save(3, "Dato", 2, 5, 1);
        var picker = Do("load 1", "click NEW GAME");
        Assert.Contains("Button: Empty\n  Button: Empty\n  Button: Dato\n  Button: Empty\n  Button: Empty\n  Button: Load", picker);
        Assert.Contains("text selecdetprofil: Dato", Do("click Dato"));
        // Load writes the chosen name to the profile file and returns to the main menu with the
        // new label.
        var menu = Do("click Load");
        Assert.Equal("Dato", Profile);
        Assert.Contains("Button: NEW GAME", menu);
        Assert.Contains("text profile: Dato", menu);
    }

    [Fact]
    public void LoadWithNoSlotOrAnEmptySlotChosenKeepsNoProfile()
    {
        // Load sets no profile when nothing is chosen, nor after an empty slot is chosen and
        // cancelled, and the picker stays open.
        Do("load 1", "click NEW GAME", "click Load", "click Empty 4", "click Cancel", "click Load");
        Assert.Equal("Profile is not choosen", Profile);
        Assert.Contains("Button: Load", Do("wait 0.1"));
    }

    [Fact]
    public void NewProfileWritesTheNameToTheEmptySlot()
    {
        // The new slot file holds the name with zero crystals, time and level. The list then shows
        // the name and the name dialog closes.
        var shown = Do("load 1", "click NEW GAME", "click Empty 2", "type Nino", "click Ok");
        Assert.Equal(new[] { "Nino", "0", "0", "0" }, Slot(2));
        Assert.Contains("Button: Empty\n  Button: Nino\n", shown);
        Assert.DoesNotContain("Button: Ok", shown);
    }

    [Fact]
    public void NewProfileRefusesABlankOrTakenNameAndCancelCloses()
    {
        Save(1, "Nino", 0, 0, 0);
        // A name made only of spaces is refused.
        Assert.Contains("text warning: Please type another name", Do("load 1", "click NEW GAME", "click Empty", "type   ", "click Ok"));
        // The warning is overwritten first, so the next check shows only that a taken name leaves
        // it as it is. Slot 2 stays empty either way.
        Find("warning").GetComponent<GUIText>().text = "taken";
        Assert.Contains("text warning: taken", Do("type Nino", "click Ok"));
        Assert.Equal("Empty", Slot(2)[0]);
        Assert.DoesNotContain("Button: Ok", Do("click Cancel"));
        Assert.DoesNotContain("text warning", Do("wait 0.1"));
    }

    [Fact]
    public void DeleteEmptiesTheSlotAndResetsTheProfileItHeld()
    {
        Save(2, "Nino", 4, 20, 3);
        Save(4, "Dato", 1, 9, 1);
        Profile = "Nino";
        Do("load 1");
        // The picker is enabled directly, because with a profile set NEW GAME loads scene 2
        // instead of opening it.
        Find("menu").GetComponent<chooseprofile>().enabled = true;
        // No keeps the slot. Yes empties it to Empty with zeros and leaves the profile as Nino,
        // since the slot held another name. Deleting Nino's own slot then resets the profile to
        // the placeholder.
        Do("wait 0.1", "click Dato", "click Delete", "click No");
        Assert.Equal("Dato", Slot(4)[0]);
        Assert.Contains("Label: ARE YOU SURE?", Do("click Dato", "click Delete"));
        Assert.Contains("Button: Empty\n  Button: Nino\n  Button: Empty\n  Button: Empty\n  Button: Empty", Do("click Yes"));
        Assert.Equal(new[] { "Empty", "0", "0", "0" }, Slot(4));
        Assert.Equal("Nino", Profile);
        Do("click Nino", "click Delete", "click Yes");
        Assert.Equal("Empty", Slot(2)[0]);
        Assert.Equal("Profile is not choosen", Profile);
    }

    [Fact]
    public void MainMenuButtons()
    {
        // Without a profile NEW GAME opens the picker, and with one it loads scene 2. CONTINUE
        // opens one past playerlevel, so 4 gives scene 5.
        Assert.Contains("Button: Load", Do("load 1", "click NEW GAME"));
        Profile = "Nino";
        Assert.Contains("level 2", Do("load 1", "click NEW GAME"));
        PlayerPrefs.SetInt("playerlevel", 4);
        Assert.Contains("level 5", Do("load 1", "click CONTINUE"));
        Do("load 1", "click Quit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void ContinueOnTheNextRunOpensTheLevelAfterTheOneFinished()
    {
        Profile = "Nino";
        // The 6 s waits get past the five-second splash. Run(false) and Run(true) differ only in
        // the folder, so the level CONTINUE opens comes from files kept in it.
        Do("load 1", "click NEW GAME", "touch gasvla", "click MAIN MENU", "click Quit");
        Run(false);
        Assert.Contains("level 3", Do("wait 6", "click CONTINUE"));
        Run(true);
        Assert.Contains("level 2", Do("wait 6", "click CONTINUE"));
    }

    [Fact]
    public void ControlsHideTheScoresAndOkGoesBackToTheMenu()
    {
        // The controls screen replaces both the menu buttons and the score list.
        var controls = Do("load 1", "click CONTROLS");
        Assert.Contains("Button: OK", controls);
        Assert.DoesNotContain("NEW GAME", controls);
        Assert.DoesNotContain("CRYSTALS", controls);
        Assert.Contains("Button: NEW GAME", Do("click OK"));
    }

    [Fact]
    public void HighScoresSortByCrystalsThenTheShorterTime()
    {
        // Equal crystals are ordered by the lower time. Times are shown divided by 60, so 30 shows
        // as 0.5 and 60 as 1.
        Save(1, "Ana", 5, 30, 2);
        Save(2, "Beka", 7, 60, 3);
        Save(4, "Gela", 7, 30, 3);
        var scores = Do("load 1");
        Assert.Contains("Label: Gela  CRYSTALS: 7  TIME:  0.5\n  Label: Beka  CRYSTALS: 7  TIME:  1\n  Label: Ana  CRYSTALS: 5", scores);
    }

    [Fact]
    public void SecretCodeLoadsTheSecretLevelAndAWrongKeyStartsOver()
    {
        // A wrong key where the space belongs keeps scene 1. The next line types a broken start
        // and then the full code, which loads scene 15.
        Assert.Contains("level 1", Do("load 1", "key j o h n x s m i t h"));
        Assert.Contains("level 15", Do("key j o x j o h n space s m i t h"));
    }

    [Fact]
    public void AnyKeyOnTheSecretLevelGoesToTheSplash()
    {
        // After a second on scene 15, any key opens scene 0.
        Assert.Contains("level 15", Do("load 15", "wait 1"));
        Assert.Contains("level 0", Do("key q"));
    }
}
