/*
 * Each fact sets up the records screen, the coin store, the frame-rate setter or the game GUI,
 * then checks what they leave in PlayerPrefs, on screen objects or in Log. The base class clears
 * saves and purchases first, so a fact that needs them writes them itself.
 */
using com.ootii.Messages;
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
    [Fact]
    public void FirstStartSavesNamesAndZerosAndMakesNeverCaughtButtons()
    {
        DordevexFishRecords records = ExampleScene.Records();
        ExampleScene.Play(0.1f);
        Assert.Equal(records.SpeciesNames, PlayerPrefsX.GetStringArray("Species Names"));
        // On a first start the names are saved, the records are written as twenty zeros, and one
        // button is made per species.
        Assert.Equal(new int[20], PlayerPrefsX.GetIntArray("Species Records"));
        Assert.Equal(20, records.ButtonParent.childCount);
        DordevexSpeciesButton button = ExampleScene.SpeciesButton(records, 4);
        // A record of 0 reads as Never Caught, the label is the button's own child, and the button
        // shares the records' leaderboard.
        Assert.Equal("Catfish - Never Caught", button.ButtonText.text);
        Assert.Same(button.transform, button.ButtonText.transform.parent);
        Assert.Equal("Catfish", button.Species);
        Assert.Same(records.Leaderboard, button.Leaderboard);
    }

    [Theory]
    [InlineData(2)]
    [InlineData(25)]
    public void SavedRecordsArePaddedOrCutAndShownAsWeights(int saved)
    {
        // Saved arrays of 2 and 25 entries both come back as 20: missing entries are padded with 0
        // (Never Caught) and extra ones are cut, while the 47 at index 1 shows as 2lb 15oz.
        var weights = new int[saved];
        weights[1] = 47;
        PlayerPrefsX.SetIntArray("Species Records", weights);
        DordevexFishRecords records = ExampleScene.Records();
        ExampleScene.Play(0.1f);
        Assert.Equal(20, PlayerPrefsX.GetIntArray("Species Records").Length);
        Assert.Equal("Mirror Carp - 2lb 15oz", ExampleScene.SpeciesButton(records, 1).ButtonText.text);
        Assert.Equal("Crucian Carp - Never Caught", ExampleScene.SpeciesButton(records, 19).ButtonText.text);
    }

    [Fact]
    public void SavedNamesThatDifferAreSavedAgain()
    {
        PlayerPrefsX.SetStringArray("Species Names", new[] { "Mirror Carp", "Common Carp" });
        DordevexFishRecords records = ExampleScene.Records();
        ExampleScene.Play(0.1f);
        // A different saved name list is reported in Log and replaced by the component's list.
        Assert.Contains("Saved data different! Saving Species Names", Log.ToString());
        Assert.Equal(records.SpeciesNames, PlayerPrefsX.GetStringArray("Species Names"));
    }

    [Fact]
    public void CoinsAreTenForEachWholeSixteenOunces()
    {
        var coins = ExampleScene.Add<DordevexAddCoins>("Coins");
        // Coins add to the stored count: 47 ounces holds 2 whole pounds, giving 20, and 15 ounces
        // holds none, so the total stays 20 rather than falling to 0.
        coins.SubmitCoins(47);
        Assert.Equal(20, PlayerPrefs.GetInt("coins"));
        coins.SubmitCoins(15);
        Assert.Equal(20, PlayerPrefs.GetInt("coins"));
    }

    [Theory]
    [InlineData(DordevexFrameRate.Rate.PlatformDefault, -1)]
    [InlineData(DordevexFrameRate.Rate.Thirty, 30)]
    [InlineData(DordevexFrameRate.Rate.Sixty, 60)]
    public void FrameRateIsSetWhenItWakes(DordevexFrameRate.Rate rate, int fps)
    {
        // Zeroing the rate first shows it was set while the component was being added, with
        // PlatformDefault as -1.
        Application.targetFrameRate = 0;
        ExampleScene.Add<DordevexFrameRate>("Frame Rate", f => f.FrameRate = rate);
        Assert.Equal(fps, Application.targetFrameRate);
    }

    [Fact]
    public void GearButtonsShowOnlyWhenBoughtAndChosen()
    {
        DordevexGameGui gui = ExampleScene.Gui();
        DordevexEquipmentSelection equipment = ExampleScene.Equipment();
        ExampleScene.Play(0.1f);
        equipment.Rod2Toggle.isOn = equipment.Rod3Toggle.isOn = equipment.SpodToggle.isOn = equipment.MarkerToggle.isOn = true;
        gui.ShowHideButtons(equipment);
        // Chosen toggles alone show no gear button until the item is bought. The bait boat button
        // shows with nothing bought, and the leave-peg button stays hidden.
        Assert.All(new[] { gui.Rod2Button, gui.Rod3Button, gui.SpodButton, gui.MarkerButton, gui.LeavePegButton }, b => Assert.False(b.activeSelf));
        Assert.True(gui.BaitBoatButton.activeSelf);

        SIS.DBManager.Purchased.Add("Rod2");
        gui.ShowHideButtons(equipment);
        Assert.True(gui.Rod2Button.activeSelf);
        equipment.Rod2Toggle.isOn = false;
        // A toggle turned off hides its button even when the item is bought, and choosing no bait
        // boat hides the boat button.
        equipment.BaitBoatNoneToggle.isOn = true;
        gui.ShowHideButtons(equipment);
        Assert.False(gui.Rod2Button.activeSelf);
        Assert.False(gui.BaitBoatButton.activeSelf);
    }

    [Fact]
    public void UseButtonsPanelFollowsMessagesUntilTheGuiIsDestroyed()
    {
        DordevexGameGui gui = ExampleScene.Gui();
        gui.EquipmentPanel.SetActive(false);
        gui.LeavePegButton.SetActive(false);
        ExampleScene.Play(0.1f);
        GameObject panel = gui.UseButtonsPanel;
        Assert.False(panel.activeSelf);
        Assert.True(gui.EquipmentPanel.activeSelf);

        // Normal shows nothing before GearSetUp. After GearSetUp, Normal brings the panel back
        // from Playing Fish, but after GearPackedAway it no longer does.
        MessageDispatcher.SendMessage("Normal");
        Assert.False(panel.activeSelf);
        MessageDispatcher.SendMessage("GearSetUp");
        Assert.True(panel.activeSelf);
        Assert.True(gui.LeavePegButton.activeSelf);
        MessageDispatcher.SendMessage("Playing Fish");
        Assert.False(panel.activeSelf);
        MessageDispatcher.SendMessage("Normal");
        Assert.True(panel.activeSelf);
        MessageDispatcher.SendMessage("GearPackedAway");
        Assert.False(panel.activeSelf);
        MessageDispatcher.SendMessage("Normal");
        Assert.False(panel.activeSelf);

        // Once the GUI object is destroyed, messages no longer move the panel.
        Object.Destroy(gui.gameObject);
        MessageDispatcher.SendMessage("GearSetUp");
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void PanelsShowAndHideAndPauseToggles()
    {
        DordevexGameGui gui = ExampleScene.Gui();
        gui.ShowPegPanel("Peg 7");
        Assert.True(gui.PegPanel.activeSelf);
        Assert.Equal("Peg 7", gui.PegLabel.text);
        gui.HidePegPanel();
        Assert.False(gui.PegPanel.activeSelf);
        gui.ShowCatchDetails();
        Assert.True(gui.CatchDetailsPanel.activeSelf);
        gui.HideCatchDetails();
        Assert.False(gui.CatchDetailsPanel.activeSelf);
        // Each call to Pause flips the pause menu.
        gui.Pause();
        Assert.True(gui.PauseMenu.activeSelf);
        gui.Pause();
        Assert.False(gui.PauseMenu.activeSelf);
    }

    [Theory]
    [InlineData(1, false)]
    [InlineData(0, true)]
    public void CanvasHidesWhenIdleOnlyIfSetAndATouchShowsIt(int hideGui, bool shownWhenIdle)
    {
        PlayerPrefs.SetInt("Hide GUI", hideGui);
        Canvas canvas = ExampleScene.Add<Canvas>("Canvas");
        ExampleScene.Add<DordevexHideCanvas>("Hide Canvas", h => { h.canvas = canvas; h.WaitTime = 2; });
        // Before the 2-second wait the canvas shows either way. Past it, a Hide GUI value of 1
        // hides the canvas and 0 keeps it, and a touch shows it again.
        ExampleScene.Play(1.5f);
        Assert.True(canvas.enabled);
        ExampleScene.Play(1);
        Assert.Equal(shownWhenIdle, canvas.enabled);
        Input.touchCount = 1;
        ExampleScene.Play(0.1f);
        Assert.True(canvas.enabled);
    }
}
