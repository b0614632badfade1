/*
 * Menu-scene tests: each builds a few named objects and saved ints, runs engine frames and checks
 * which panels are active, which buttons are enabled, what was saved and which level was asked
 * for. A call on a script between frames stands for a button press, and the next frame lets Start
 * or Update react. Saved keys such as "Tol", "CountSett", "Champ" and "SoundI" carry choices from
 * one menu to the next, so several tests set them before the first frame.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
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

        // With no "Tol" saved, the first frame is expected to show the guide and lock all three
        // menu buttons until it is dismissed.
        Engine.Frame(Frame);
        Assert.True(guide.flowCharter.activeSelf);
        Assert.False(Enabled(guide.playButton) || Enabled(guide.optionButton) || Enabled(guide.creditButton));

        guide.PrefbGain();
        Engine.Frame(Frame);
        Assert.False(guide.flowCharter.activeSelf);
        Assert.True(Enabled(guide.playButton) && Enabled(guide.optionButton) && Enabled(guide.creditButton));
        Assert.Equal(1, PlayerPrefs.GetInt("Tol"));

        // PrefbLose undoes the gain: the guide returns, the buttons lock again and "Tol" goes back
        // to 0.
        guide.PrefbLose();
        Engine.Frame(Frame);
        Assert.True(guide.flowCharter.activeSelf);
        Assert.False(Enabled(guide.playButton));
        Assert.Equal(0, PlayerPrefs.GetInt("Tol"));

        // Holding the up arrow through one frame is expected to clear saved FreeLev progress, here
        // from 3 to 0.
        PlayerPrefs.SetInt("FreeLev", 3);
        Input.heldKeys.Add(KeyCode.UpArrow);
        Engine.Frame(Frame);
        Assert.Equal(0, PlayerPrefs.GetInt("FreeLev"));
    }

    [Theory]
    [InlineData(typeof(PrefbStartOnes2), 2)]
    [InlineData(typeof(PrefbStartOnes3), 3)]
    [InlineData(typeof(PrefbStartOnes4), 4)]
    [InlineData(typeof(PrefbStartOnes5), 5)]
    [InlineData(typeof(PrefbStartOnes6), 6)]
    public void OtherGuideOverlaysStartHiddenAndFollowTheirSavedFlag(Type type, int n)
    {
        dynamic guide = AddScript(Obj("Menu"), type);
        // Each overlay declares its own buttons; gathering the public fields whose names end in
        // "Button" fills them all, whatever their count.
        FieldInfo[] fields = Array.FindAll(type.GetFields(), f => f.Name.EndsWith("Button"));
        GameObject[] buttons = Array.ConvertAll(fields, f => ButtonObj(f.Name));
        for (int i = 0; i < fields.Length; i++) fields[i].SetValue(guide, buttons[i]);
        guide.flowCharter = Obj("Guide");
        // Unlike PrefbStartOnes, a saved 0 here is expected to keep the guide hidden on the first
        // frame and write 1 to the flag.
        PlayerPrefs.SetInt("Tol" + n, 0);
        Engine.Frame(Frame);
        Assert.False((bool)guide.flowCharter.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Tol" + n));

        // Methods carry the overlay number in their names, e.g. PrefbLose3 and PrefbGain3 for
        // PrefbStartOnes3.
        type.GetMethod("PrefbLose" + n).Invoke(guide, null);
        Engine.Frame(Frame);
        Assert.True((bool)guide.flowCharter.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Tol" + n));
        Assert.DoesNotContain(buttons, Enabled);

        type.GetMethod("PrefbGain" + n).Invoke(guide, null);
        Engine.Frame(Frame);
        Assert.False((bool)guide.flowCharter.activeSelf);
        Assert.All(buttons, b => Assert.True(Enabled(b)));
    }

    [Fact]
    public void ModeMenuSetsNormalRacesAndChampionship()
    {
        PrefbStartOnes2 menu = Add<PrefbStartOnes2>("Menu");
        menu.flowCharter = Obj("Guide");
        menu.championshipButton = ButtonObj("Championship");
        menu.singleRunButton = ButtonObj("SingleRun");
        menu.customRaceButton = ButtonObj("CustomRace");
        // Champ is expected to be cleared by the first frame; CountSettingDown then picks normal
        // races (CountSett 0) and CountSeem the championship (Champ 1).
        PlayerPrefs.SetInt("Champ", 1);
        PlayerPrefs.SetInt("CountSett", 1);
        Engine.Frame(Frame);
        Assert.Equal(0, PlayerPrefs.GetInt("Champ"));
        menu.CountSettingDown();
        menu.CountSeem();
        Assert.Equal(0, PlayerPrefs.GetInt("CountSett"));
        Assert.Equal(1, PlayerPrefs.GetInt("Champ"));
    }

    [Theory]
    [InlineData(0, "", "Lev", "Custom")]
    [InlineData(1, "Custom", "Level", "")]
    public void LevelUnlocksSaveTheirFlagAndOpenTheirLock(int countSett, string prefix, string levelKey, string otherPrefix)
    {
        // Stroke names and lock codes in matching order: Free with FS, Butt with BS, Brea with BT,
        // Back with BK; the row's prefix picks normal or custom keys.
        string[] strokes = { "Free", "Butt", "Brea", "Back" }, locks = { "FS", "BS", "BT", "BK" };
        PlayerPrefs.SetInt("CountSett", countSett);
        PlayerPrefs.SetInt(prefix + "FreeTake5", 1);
        for (int i = 0; i < 4; i++)
        {
            PlayerPrefs.SetInt(strokes[i] + levelKey, i + 2);
            for (int n = 2; n <= 5; n++)
            {
                Obj(prefix + "Lock" + locks[i] + n);
                // Locks of the other mode are built too, to check that unlocking in one mode
                // leaves the other mode's locks in place.
                Obj(otherPrefix + "Lock" + locks[i] + n);
            }
        }
        Add<LevelSelection>();
        Engine.Frame(Frame);

        for (int i = 0; i < 4; i++)
        {
            for (int n = 2; n <= 5; n++)
            {
                // Only the saved level counts as open, plus freestyle level 5 from the FreeTake5
                // flag; for Butt (i 1, saved 3) ButtTake3 is 1 and LockBS3 is no longer found,
                // while its levels 2, 4 and 5 stay locked.
                bool open = n == i + 2 || (i == 0 && n == 5);
                Assert.Equal(open ? 1 : 0, PlayerPrefs.GetInt(prefix + strokes[i] + "Take" + n));
                Assert.Equal(open, GameObject.Find(prefix + "Lock" + locks[i] + n) == null);
                Assert.NotNull(GameObject.Find(otherPrefix + "Lock" + locks[i] + n));
            }
        }
    }

    [Fact]
    public void LevelPanelShowsTheStrokeChosenInItsMode()
    {
        for (int countSett = 0; countSett <= 1; countSett++)
        {
            for (int takeer = 0; takeer <= 5; takeer++)
            {
                // Each pass builds a fresh scene, so the LevelPanel of the previous pass must not
                // keep running.
                Engine.Reset();
                PlayerPrefs.SetInt("CountSett", countSett);
                PlayerPrefs.SetInt("Takeer", takeer);
                LevelPanel menu = Add<LevelPanel>();
                GameObject[] panels = new GameObject[8];
                for (int i = 0; i < 8; i++) panels[i] = Obj("Panel " + i);
                menu.freeStyle = panels[0];
                menu.butterFlyStyle = panels[1];
                menu.breastStrokeStyle = panels[2];
                menu.backStrokeStyle = panels[3];
                menu.CustomFreeStyle = panels[4];
                menu.CustomButterFlyStyle = panels[5];
                menu.CustomBreastStrokeStyle = panels[6];
                menu.CustomBackStrokeStyle = panels[7];
                Engine.Frame(Frame);
                for (int i = 0; i < 8; i++)
                {
                    // Only panel Takeer − 1 + 4 × CountSett is expected to show: CountSett 1 with
                    // Takeer 2 shows panel 5, CustomButterFlyStyle; Takeer 0 or 5 shows none.
                    Assert.Equal(takeer >= 1 && takeer <= 4 && i == takeer - 1 + 4 * countSett, panels[i].activeSelf);
                }
            }
        }
    }

    [Fact]
    public void CustomMenuSwitchesPanelsAndSavesItsTexts()
    {
        AnimActive[] acts = new AnimActive[4];
        for (int i = 0; i < 4; i++)
        {
            GameObject panel = Obj("Panel " + i);
            panel.AddComponent<Animator>();
            acts[i] = panel.AddComponent<AnimActive>();
        }
        Add<Text>("Opponents", "OppCount").text = "2";
        Add<Text>("Laps", "LapCount").text = "3";
        Add<Text>("Difficulty", "DiffCount").text = "Hard";
        CustomControlls menu = Add<CustomControlls>("Custom");
        menu.customPanel = acts[0].gameObject;
        menu.opponentsPanel = acts[1].gameObject;
        menu.lapPanel = acts[2].gameObject;
        menu.difficultyPanel = acts[3].gameObject;
        // Reads the Act flags of the four panels, in the order custom, opponents, lap, difficulty,
        // as a string such as "0100".
        Func<string> shown = () => string.Concat(Array.ConvertAll(acts, a => a.GetComponent<Animator>().GetBool("Act") ? "1" : "0"));

        Engine.Frame(Frame);
        Assert.Equal("0000", shown());
        // The custom panel is expected to open only on the second frame; by then the texts are
        // saved, with "Hard" stored as difficulty 3.
        Engine.Frame(Frame);
        Assert.Equal("1000", shown());
        Assert.Equal(2, PlayerPrefs.GetInt("OpponentCounter"));
        Assert.Equal(3, PlayerPrefs.GetInt("LapCounter"));
        Assert.Equal(3, PlayerPrefs.GetInt("DifficultyCounter"));

        menu.OpposeAct();
        Run(2 * Frame);
        Assert.Equal("0100", shown());
        // Each switch closes the open sub-panel with BackAct before the next one opens; a final
        // BackAct brings back the custom panel alone.
        menu.BackAct();
        menu.LapAct();
        Run(2 * Frame);
        Assert.Equal("0010", shown());
        menu.BackAct();
        menu.DiffAct();
        Run(2 * Frame);
        Assert.Equal("0001", shown());
        menu.BackAct();
        Run(2 * Frame);
        Assert.Equal("1000", shown());
        menu.CountSet();
        Assert.Equal(1, PlayerPrefs.GetInt("CountSett"));
    }

    [Fact]
    public void SceneButtonsLoadTheirLevels()
    {
        SceneChanging scenes = Add<SceneChanging>();
        scenes.ChangeTheScene(4);
        Assert.Equal(4, Application.requestedLevel);
        scenes.Quit();
        Assert.True(Application.quitRequested);

        // Expected mapping from the saved SeemChanger: 3 asks for level 13, 25 for level 25, and
        // 15 for none, leaving requestedLevel at the -1 that Engine.Reset sets.
        foreach ((int saved, int level) in new[] { (3, 13), (25, 25), (15, -1) })
        {
            Engine.Reset();
            PlayerPrefs.SetInt("SeemChanger", saved);
            ChampionShipScript championship = Add<ChampionShipScript>();
            Engine.Frame(Frame);
            championship.SeemChange();
            Assert.Equal(level, Application.requestedLevel);
        }
    }

    [Fact]
    public void MusicToggleSetsTheVolumeAndOtherScenesFollowIt()
    {
        AudioSource music = Add<AudioSource>("Canvas");
        SoundScript sound = Add<SoundScript>();
        sound.toggle = Obj("Toggle");
        Toggle toggle = sound.toggle.AddComponent<Toggle>();
        toggle.isOn = false;
        Engine.Frame(Frame);
        Assert.Equal(0, music.volume);
        // SoundI is saved inverted: 1 when the toggle is off and the music muted, 0 when it is on.
        Assert.Equal(1, PlayerPrefs.GetInt("SoundI"));
        toggle.isOn = true;
        Engine.Frame(Frame);
        Assert.Equal(1, music.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("SoundI"));

        foreach (int saved in new[] { 1, 0 })
        {
            Engine.Reset();
            PlayerPrefs.SetInt("SoundI", saved);
            music = Add<AudioSource>("Canvas");
            // The volume starts at the opposite of the expected value, so the test passes only if
            // SoundManager sets it from SoundI.
            music.volume = saved;
            Add<SoundManager>();
            Engine.Frame(Frame);
            Assert.Equal(1 - saved, music.volume);
        }
    }

    [Fact]
    public void ControlHintTurnsOnAfterTwoSecondsOfGameTime()
    {
        ControlSwap hint = Add<ControlSwap>();
        Animator anim = hint.gameObject.AddComponent<Animator>();
        Obj("Hint", "Can");
        Run(1.9f);
        // Engine.Frame scales each frame by timeScale, so this second of paused frames adds no
        // game time to the two-second wait.
        Time.timeScale = 0;
        Run(1);
        Assert.False(anim.GetBool("SwapOn"));
        Time.timeScale = 1;
        // 1.9 s plus 0.2 s crosses two seconds of game time, so the hint is expected to be on.
        Run(0.2f);
        Assert.True(anim.GetBool("SwapOn"));
        hint.StopPanel();
        Assert.Null(GameObject.FindGameObjectWithTag("Can"));
    }
}
