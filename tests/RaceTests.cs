/*
 * Race-scene tests for the sprint and lap swim scripts, their rivals, the end-of-race panels, the
 * finish line and the stamina bar. Swimmers are moved by Visit calls on waypoints and the finish
 * line rather than by swimming, so the steering and arming each checkpoint gives can be checked
 * one at a time. Results pass through the static counters StylePanelOn.panelCounter,
 * ChannelCount.channelCounter and FinishLineScript.Position, where in the first two 1 marks a
 * player win and 2 a loss. The player scripts' static ButtonPressed flags are how a swipe or tap
 * reaches them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : Scene
{
    /// <summary>
    /// Sprint scripts for the four strokes, then their lap versions; the lap scripts are told apart
    /// by "Laps" in the type name.
    /// </summary>
    static readonly Type[] PlayerScripts = { typeof(FreeStyleSwimScript), typeof(ButterFlyPlayer), typeof(BreastStrokePlayer),
        typeof(BackStrokePlayer), typeof(FreeStyleSwimScriptLaps), typeof(ButterFlyPlayerLaps), typeof(BreastStrokePlayerLaps),
        typeof(BackStrokePlayerLaps) };

    /// <summary>
    /// Rival scripts in the same order, so each entry matches the player script of the same stroke
    /// and mode.
    /// </summary>
    static readonly Type[] RivalScripts = { typeof(FreeStyleAIScript), typeof(ButterFlyAI), typeof(BreastStrokeAI),
        typeof(BackStrokeAI), typeof(FreeStyleSwimScriptLapsAI), typeof(ButterFlyPlayerLapsAI), typeof(BreastStrokePlayerLapsAI),
        typeof(BackStrokePlayerLapsAI) };

    /// <summary>
    /// Swims one length through "2" to "9", checking the steering each checkpoint gives and that
    /// only the next waypoint stays armed.
    /// </summary>
    static void SwimLength(dynamic swimmer)
    {
        // Steering expected after each checkpoint, indexed by tag minus 2: reaching "3" or "7"
        // leaves only upward movement set, "5" only downward, and the rest neither.
        bool[] down = { false, false, false, true, false, false, false }, up = { false, true, false, false, false, true, false };
        for (int tag = 2; tag <= 8; tag++)
        {
            Visit(swimmer.gameObject, swimmer.WayPoints[tag - 1]);
            // The waypoint tagged t sits at index t − 1, so the next one is at index t, and
            // exactly that one is expected to be armed.
            for (int i = 0; i < 9; i++) Assert.Equal(i == tag, (bool)swimmer.WayPoints[i].activeSelf);
            Assert.Equal(down[tag - 2], (bool)swimmer.DownwardMovement);
            Assert.Equal(up[tag - 2], (bool)swimmer.UpwardMovement);
            if (tag == 6)
            {
                Assert.False((bool)swimmer.BackwardMovement);
                // At the wall the turn waits about a second of game time, so the test runs just
                // past that before checking the switch to backward.
                Run(1.05f);
                Assert.True((bool)swimmer.BackwardMovement);
                Assert.False((bool)swimmer.ForwardMovement);
            }
        }
        // The finish line stays hidden until "9" is reached.
        Assert.False((bool)swimmer.FinishLine.activeSelf);
        Visit(swimmer.gameObject, swimmer.WayPoints[8]);
        Assert.True((bool)swimmer.FinishLine.activeSelf);
    }

    [Theory]
    [InlineData(typeof(FreeStyleSwimScript), typeof(FreeStyleAIScript))]
    [InlineData(typeof(ButterFlyPlayer), typeof(ButterFlyAI))]
    [InlineData(typeof(BreastStrokePlayer), typeof(BreastStrokeAI))]
    [InlineData(typeof(BackStrokePlayer), typeof(BackStrokeAI))]
    public void SprintRaceIsWonByWhoeverReachesTheEndLineFirst(Type playerType, Type rivalType)
    {
        foreach (bool playerWins in new[] { true, false })
        {
            // Each outcome gets a fresh scene; otherwise the first pass's objects would still take
            // part.
            Engine.Reset();
            StylePanelOn panels = Panels(0);
            GameObject finish = FinishLine();
            dynamic player = Swimmer(panels.plyr, playerType, finish);
            dynamic rival = Swimmer(panels.opponentPlayer1, rivalType, finish);
            // The first frame runs Start, which freezes time (see the setup test); TimeOff starts
            // the race.
            Engine.Frame(Frame);
            panels.TimeOff();

            dynamic winner = playerWins ? player : rival;
            SwimLength(winner);
            Visit(winner.gameObject, finish);
            // panelCounter is expected to hold the first finisher's result: 1 when the player got
            // there first, 2 when the rival did.
            Assert.Equal(playerWins ? 1 : 2, StylePanelOn.panelCounter);
            Assert.Equal(playerWins, panels.panelWin.activeSelf);
            Assert.Equal(!playerWins, panels.panelLose.activeSelf);
        }
    }

    [Theory]
    [InlineData(typeof(FreeStyleSwimScript), typeof(FreeStyleAIScript))]
    [InlineData(typeof(ButterFlyPlayer), typeof(ButterFlyAI))]
    [InlineData(typeof(BreastStrokePlayer), typeof(BreastStrokeAI))]
    [InlineData(typeof(BackStrokePlayer), typeof(BackStrokeAI))]
    public void SwimmerReachingTheEndLineSecondLeavesTheResult(Type playerType, Type rivalType)
    {
        foreach (bool playerFirst in new[] { true, false })
        {
            // ChannelCount stops no swimmer, so the second one still reaches the EndLine.
            Engine.Reset();
            ChannelCount channel = Add<ChannelCount>();
            channel.winpanel = Obj("Win");
            channel.losePanel = Obj("Lose");
            channel.pausePanel = Obj("Pause");
            GameObject finish = FinishLine();
            finish.SetActive(true);
            dynamic player = Swimmer(Box("Player", "Player", new Vector3(0, 0, 0)), playerType, finish);
            dynamic rival = Swimmer(Box("Rival", "AI", new Vector3(2, 0, 0)), rivalType, finish);
            player.gameObject.AddComponent<Animator>();
            rival.gameObject.AddComponent<Animator>();
            Engine.Frame(Frame);

            Visit((playerFirst ? player : rival).gameObject, finish);
            Visit((playerFirst ? rival : player).gameObject, finish);
            // The first arrival decides: the second swimmer reaching the line is expected not to
            // change channelCounter or the panel shown.
            Assert.Equal(playerFirst ? 1 : 2, ChannelCount.channelCounter);
            Assert.Equal(playerFirst, channel.winpanel.activeSelf);
            Assert.Equal(!playerFirst, channel.losePanel.activeSelf);
        }
    }

    [Theory]
    [InlineData(typeof(FreeStyleSwimScript), "Free")]
    [InlineData(typeof(ButterFlyPlayer), "Butterfly")]
    [InlineData(typeof(BreastStrokePlayer), "Breast")]
    [InlineData(typeof(BackStrokePlayer), "BackStroke")]
    public void TapGivesSixThenFiveAndIdleInAStrokeStateGivesOne(Type type, string stroke)
    {
        GameObject go = Obj("Player");
        Animator anim = go.AddComponent<Animator>();
        dynamic player = AddScript(go, type);
        // ButtonPressed is static and shared by all instances of the type, so it is set through
        // reflection with a null target, as a swipe would set it.
        type.GetField("ButtonPressed").SetValue(null, true);
        Engine.Frame(Frame);
        Assert.Equal(6f, (float)player.speed);
        // The tap's burst of speed 6 is over within 0.3 s of game time, and by then the flag is
        // also cleared.
        Run(0.3f);
        Assert.Equal(5f, (float)player.speed);
        Assert.False((bool)type.GetField("ButtonPressed").GetValue(null));

        // Two quiet seconds outside a stroke state keep speed 5; in one, the swimmer idles at 1.
        anim.currentState = "Forward-Ideal";
        Run(2.1f);
        Assert.Equal(5f, (float)player.speed);
        // The stroke state name is "Backward-" plus the stroke, e.g. "Backward-Breast" for
        // BreastStrokePlayer.
        anim.currentState = "Backward-" + stroke;
        Engine.Frame(Frame);
        Assert.Equal(1f, (float)player.speed);
        Assert.True(anim.GetBool("CanBackwardIdeal"));

        // The next tap in the idle state leaves it.
        anim.currentState = "Backward-Ideal";
        type.GetField("ButtonPressed").SetValue(null, true);
        Engine.Frame(Frame);
        Assert.Equal(6f, (float)player.speed);
        Assert.False(anim.GetBool("CanBackwardIdeal"));
    }

    [Theory]
    [InlineData(typeof(FreeStyleSwimScriptLaps), 1)]
    [InlineData(typeof(ButterFlyPlayerLaps), 1)]
    [InlineData(typeof(BreastStrokePlayerLaps), 1)]
    [InlineData(typeof(BackStrokePlayerLaps), 1)]
    [InlineData(typeof(FreeStyleSwimScriptLapsAI), 2)]
    [InlineData(typeof(ButterFlyPlayerLapsAI), 2)]
    [InlineData(typeof(BreastStrokePlayerLapsAI), 2)]
    [InlineData(typeof(BackStrokePlayerLapsAI), 2)]
    public void LapRaceShowsTheFinishLineOnlyOnTheLastLap(Type type, int result)
    {
        // Three laps: the finish line should appear only at the end of the third length.
        PlayerPrefs.SetInt("LapCounter", 3);
        StylePanelOn panels = Panels(1, 1);
        GameObject finish = FinishLine();
        dynamic swimmer = Swimmer(result == 1 ? panels.plyr : panels.opponentPlayer1, type, finish);
        // Disabled first, so the assert after the frame shows the lap-mode setup turning the lap
        // script back on.
        swimmer.enabled = false;
        Engine.Frame(Frame);
        panels.TimeOff();
        Assert.True((bool)swimmer.enabled);

        for (int lap = 1; lap <= 3; lap++)
        {
            // Waypoints "2" to "9" in order make one length, and each visit arms the next
            // waypoint.
            for (int tag = 2; tag <= 9; tag++) Visit(swimmer.gameObject, swimmer.WayPoints[tag - 1]);
            Assert.Equal(lap == 3, finish.activeSelf);
            if (lap == 3) break;
            // Another length: down to "1" at the wall, which turns the swimmer forward after 1 s.
            Assert.True((bool)swimmer.WayPoints[0].activeSelf && (bool)swimmer.DownwardMovement);
            Visit(swimmer.gameObject, swimmer.WayPoints[0]);
            Assert.True((bool)swimmer.WayPoints[1].activeSelf);
            Run(1.05f);
            Assert.True((bool)swimmer.ForwardMovement);
            Assert.False((bool)swimmer.BackwardMovement);
        }
        Visit(swimmer.gameObject, finish);
        // A player lap script reaching the line is expected to give panelCounter 1, and a rival's
        // 2.
        Assert.Equal(result, StylePanelOn.panelCounter);
    }

    [Theory]
    [InlineData(0, 1, 3)]
    [InlineData(1, 2, 2)]
    public void RaceSetupPicksRivalsAndScriptsByMode(int countSett, int opponents, int racing)
    {
        StylePanelOn panels = Panels(countSett, opponents);
        GameObject[] rivals = { panels.opponentPlayer1, panels.opponentPlayer2, panels.opponentPlayer3 };
        // Every player and rival script is attached to each swimmer, so the frame's setup alone
        // decides which ones run.
        foreach (Type type in PlayerScripts) AddScript(panels.plyr, type);
        foreach (GameObject rival in rivals)
        {
            foreach (Type type in RivalScripts) AddScript(rival, type);
        }
        Engine.Frame(Frame);

        Assert.Equal(0, Time.timeScale);
        // Normal mode (CountSett 0) is expected to race all three rivals whatever count is given;
        // custom mode keeps the count, so 2 hides only the third rival.
        for (int i = 0; i < 3; i++) Assert.Equal(i < racing, rivals[i].activeSelf);
        foreach (GameObject swimmer in new[] { panels.plyr, rivals[0], rivals[1], rivals[2] })
        {
            foreach (Type type in swimmer == panels.plyr ? PlayerScripts : RivalScripts)
            {
                bool lapScript = type.Name.Contains("Laps");
                // One family of scripts per mode: sprint scripts stay enabled when CountSett is 0
                // and the "Laps" ones otherwise, on the player and on every rival, hidden or not.
                Assert.Equal(lapScript == (countSett != 0), Script(swimmer, type).enabled);
            }
        }
    }

    [Fact]
    public void PanelsFreezeTheRaceAndPauseHoldsItsCoroutines()
    {
        StylePanelOn panels = Panels(0);
        GameObject finish = FinishLine();
        dynamic player = Swimmer(panels.plyr, typeof(FreeStyleSwimScript), finish);
        dynamic rival = Swimmer(panels.opponentPlayer1, typeof(FreeStyleAIScript), finish);
        Obj("Click");
        Engine.Frame(Frame);
        panels.TimeOff();
        Assert.Equal(1, Time.timeScale);
        // TimeOff is expected to set time back to 1 and remove the "Click" overlay.
        Assert.Null(GameObject.Find("Click"));

        for (int tag = 2; tag <= 6; tag++) Visit(player.gameObject, player.WayPoints[tag - 1]);
        panels.PauseOn();
        // Engine.Frame scales each frame by timeScale, so two paused seconds add nothing to the
        // turn's wait begun at "6"; only the 1.05 s after PauseTimeOff lets it end.
        Run(2);
        Assert.True(panels.panelPause.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.False((bool)player.BackwardMovement);
        panels.PauseTimeOff();
        Run(1.05f);
        Assert.False(panels.panelPause.activeSelf);
        Assert.True((bool)player.BackwardMovement);

        // Setting the static counter stands for a finish: 1, a win, is expected to show the win
        // panel, stop the rival and freeze time while the player's script stays on.
        StylePanelOn.panelCounter = 1;
        Engine.Frame(Frame);
        Assert.True(panels.panelWin.activeSelf);
        Assert.False((bool)rival.enabled);
        Assert.True((bool)player.enabled);
        Assert.Equal(0, Time.timeScale);
        // 2, a loss, is expected to show the lose panel and stop the player too; RestartLevel then
        // brings time back to 1.
        StylePanelOn.panelCounter = 2;
        Engine.Frame(Frame);
        Assert.True(panels.panelLose.activeSelf);
        Assert.False((bool)player.enabled);
        panels.RestartLevel();
        Assert.Equal(1, Time.timeScale);
    }

    [Theory]
    [InlineData(0, 0, "FreeLev", 7)]
    [InlineData(1, 1, "FreeLevel", 5)]
    public void NextSavesTheLevelByModeAndSeemChangeFollowsChamp(int countSett, int champ, string key, int level)
    {
        PlayerPrefs.SetInt("Champ", champ);
        StylePanelOn panels = Panels(countSett);
        Engine.Frame(Frame);
        // Normal mode saves the next level under FreeLev and custom mode under FreeLevel, and the
        // other key stays 0.
        panels.NextButton(3);
        Assert.Equal(3, PlayerPrefs.GetInt(key));
        Assert.Equal(0, PlayerPrefs.GetInt(key == "FreeLev" ? "FreeLevel" : "FreeLev"));
        // Champ picks the level SeemChange asks for: 7 with Champ 0, 5 with Champ 1.
        panels.SeemChange();
        Assert.Equal(level, Application.requestedLevel);
    }

    [Fact]
    public void ChannelCountShowsTheResultAndPauses()
    {
        ChannelCount channel = Add<ChannelCount>();
        channel.winpanel = Obj("Win");
        channel.losePanel = Obj("Lose");
        channel.pausePanel = Obj("Pause");
        ChannelCount.channelCounter = 1;
        Engine.Frame(Frame);
        // A counter set before the first frame shows nothing; it is set again below, and only with
        // PauseOn does the win panel appear beside the pause panel.
        Assert.False(channel.winpanel.activeSelf || channel.losePanel.activeSelf || channel.pausePanel.activeSelf);

        ChannelCount.channelCounter = 1;
        channel.PauseOn();
        Engine.Frame(Frame);
        Assert.True(channel.winpanel.activeSelf && channel.pausePanel.activeSelf);
        Assert.False(channel.losePanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        channel.PauseOff();
        ChannelCount.channelCounter = 2;
        Engine.Frame(Frame);
        Assert.False(channel.pausePanel.activeSelf);
        Assert.True(channel.losePanel.activeSelf);
        // Unlike StylePanelOn, a loss here leaves time running at 1 once pause is off.
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void GameManagerOpensTheEndScreensWhenThePlayerFinishes()
    {
        GameManager manager = Add<GameManager>("GameManager");
        manager.StartingObject = Obj("Start");
        manager.WinScreen = Obj("WinScreen");
        manager.LoseScreen = Obj("LoseScreen");
        manager.PauseScreen = Obj("PauseScreen");
        GameObject finish = FinishLine();
        finish.SetActive(true);
        dynamic player = Swimmer(Box("Player", "Player", new Vector3(0, 0, 0)), typeof(FreeStyleSwimScript), finish);
        player.gameObject.AddComponent<Animator>();
        player.enabled = false;
        dynamic[] rivals = new dynamic[2];
        for (int i = 0; i < 2; i++)
        {
            rivals[i] = Swimmer(Box("Rival", "AI", new Vector3(2 * (i + 1), 0, 0)), typeof(FreeStyleAIScript), finish);
            rivals[i].gameObject.AddComponent<Animator>();
            rivals[i].enabled = false;
        }
        ChannelCount.channelCounter = 2; // left by an earlier race that was lost
        // Despite the stale lose count, the first frame is expected to show neither screen, and
        // the player finishing ahead of a rival later gives the win screen.
        Engine.Frame(Frame);
        Assert.False(manager.WinScreen.activeSelf || manager.LoseScreen.activeSelf);

        // The swimmers start disabled; PlayPressed is expected to hide the start object and enable
        // the player and both rivals.
        manager.PlayPressed();
        Assert.False(manager.StartingObject.activeSelf);
        Assert.True((bool)player.enabled && (bool)rivals[0].enabled && (bool)rivals[1].enabled);
        manager.PausePressed();
        Assert.Equal(0, Time.timeScale);
        Assert.True(manager.PauseScreen.activeSelf);
        manager.ResumePressed();
        Assert.Equal(1, Time.timeScale);
        Assert.False(manager.PauseScreen.activeSelf);

        Visit(player.gameObject, finish);
        Visit(rivals[0].gameObject, finish);
        Assert.True(manager.WinScreen.activeSelf);
        Assert.False(manager.LoseScreen.activeSelf);
        // ResetAfterWin is expected to leave both end screens hidden after the next frame.
        manager.ResetAfterWin();
        Engine.Frame(Frame);
        Assert.False(manager.WinScreen.activeSelf || manager.LoseScreen.activeSelf);
    }

    [Fact]
    public void FinishLineCountsPlayersAndRivalsOnly()
    {
        GameObject finish = FinishLine();
        finish.AddComponent<FinishLineScript>();
        finish.SetActive(true);
        FinishLineScript.Position = 5;
        Engine.Frame(Frame);
        // The first frame is expected to reset the count left from before to 0.
        Assert.Equal(0, FinishLineScript.Position);
        Visit(Box("Player", "Player", new Vector3(0, 0, 5)), finish);
        Visit(Box("Rival", "AI", new Vector3(2, 0, 5)), finish);
        Visit(Box("Buoy", "Untagged", new Vector3(4, 0, 5)), finish);
        // Only objects tagged "Player" or "AI" are counted, so the untagged buoy leaves the count
        // at 2.
        Assert.Equal(2, FinishLineScript.Position);
    }

    /// <summary>
    /// Builds a race's camera, stamina bar and swipe reader under the level name FreeStyleLevel1,
    /// with panelCounter cleared so that a later loss shows as a change to 2.
    /// </summary>
    static (StaminaScript, Camera) StaminaScene()
    {
        Application.loadedLevelName = "FreeStyleLevel1";
        Camera camera = Add<Camera>("Main Camera", "MainCamera");
        StaminaScript stamina = Add<StaminaScript>("StaminaManager");
        stamina.StaminaImage = Add<Image>("StaminaBar");
        SwipeDetection swipes = Add<SwipeDetection>("Swipe");
        swipes.StaminaManager = stamina.gameObject;
        swipes.minSwipeDistX = 50;
        StylePanelOn.panelCounter = 0;
        Engine.Frame(Frame);
        return (stamina, camera);
    }

    /// <summary>
    /// A swipe takes two frames, a begin touch and then an end touch; clearing the touches
    /// afterwards keeps them out of later frames.
    /// </summary>
    static void Swipe(float fromX, float toX)
    {
        Input.touches = new[] { new Touch { position = new Vector2(fromX, 300), phase = TouchPhase.Began } };
        Engine.Frame(Frame);
        Input.touches = new[] { new Touch { position = new Vector2(toX, 300), phase = TouchPhase.Ended } };
        Engine.Frame(Frame);
        Input.touches = new Touch[0];
    }

    [Fact]
    public void RightwardSwipeStrokesEveryPlayerAndSpendsStamina()
    {
        (StaminaScript stamina, Camera camera) = StaminaScene();
        foreach (Type type in PlayerScripts) type.GetField("ButtonPressed").SetValue(null, false);
        // Neither a 20 px move, which is under the minSwipeDistX of 50, nor a leftward swipe
        // strokes or costs stamina.
        Swipe(100, 120);
        Swipe(300, 100);
        Assert.Equal(1f, stamina.StaminaValue);
        foreach (Type type in PlayerScripts) Assert.False((bool)type.GetField("ButtonPressed").GetValue(null));

        // A 200 px rightward swipe sets every player script's flag and is expected to leave
        // stamina between 0.96 and 0.962, shown as the bar's fill.
        Swipe(100, 300);
        foreach (Type type in PlayerScripts) Assert.True((bool)type.GetField("ButtonPressed").GetValue(null), type.Name);
        Assert.InRange(stamina.StaminaValue, 0.96f, 0.962f);
        Assert.Equal(stamina.StaminaValue, stamina.StaminaImage.fillAmount);
    }

    [Fact]
    public void StaminaRefillsWarnsInTheRedAndRunningOutLoses()
    {
        (StaminaScript stamina, Camera camera) = StaminaScene();
        stamina.StaminaValue = 0.1f;
        Engine.Frame(Frame);
        // One 1/60 s frame refills 0.001, so 0.1 becomes 0.101.
        Assert.Equal(0.101f, stamina.StaminaValue, 4);
        // At this low level the view narrows to 30 and the bar turns red; at 0.5 both return to 60
        // and green.
        Assert.Equal(30, camera.fieldOfView);
        Assert.Equal(Color.red, stamina.StaminaImage.color);
        stamina.StaminaValue = 0.5f;
        Engine.Frame(Frame);
        Assert.Equal(60, camera.fieldOfView);
        Assert.Equal(Color.green, stamina.StaminaImage.color);
        Assert.Equal(0, StylePanelOn.panelCounter);
        stamina.StaminaValue = -0.01f;
        Engine.Frame(Frame);
        // Stamina below zero is expected to end the race as a loss, with panelCounter 2.
        Assert.Equal(2, StylePanelOn.panelCounter);
    }
}
