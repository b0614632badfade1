using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    [Fact]
    public void GuideOverlayShowsOnFirstRunUntilGained()
    {
        PrefbStartOnes guide = Add<PrefbStartOnes>("Menu");
        guide.flowCharter = Obj("Guide");
        guide.playButton = ButtonObj("Play");
        guide.optionButton = ButtonObj("Options");
        guide.creditButton = ButtonObj("Credits");

        Engine.Frame(Frame);
        Assert.True(guide.flowCharter.activeSelf);
        Assert.False(Enabled(guide.playButton) || Enabled(guide.optionButton) || Enabled(guide.creditButton));

        guide.PrefbGain();
        Engine.Frame(Frame);
        Assert.False(guide.flowCharter.activeSelf);
        Assert.True(Enabled(guide.playButton) && Enabled(guide.optionButton) && Enabled(guide.creditButton));
        Assert.Equal(1, PlayerPrefs.GetInt("Tol"));
    }
}
