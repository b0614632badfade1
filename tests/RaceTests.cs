using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : Scene
{
    static readonly Type[] PlayerScripts = { typeof(FreeStyleSwimScript), typeof(ButterFlyPlayer), typeof(BreastStrokePlayer),
        typeof(BackStrokePlayer), typeof(FreeStyleSwimScriptLaps), typeof(ButterFlyPlayerLaps), typeof(BreastStrokePlayerLaps),
        typeof(BackStrokePlayerLaps) };

    static readonly Type[] RivalScripts = { typeof(FreeStyleAIScript), typeof(ButterFlyAI), typeof(BreastStrokeAI),
        typeof(BackStrokeAI), typeof(FreeStyleSwimScriptLapsAI), typeof(ButterFlyPlayerLapsAI), typeof(BreastStrokePlayerLapsAI),
        typeof(BackStrokePlayerLapsAI) };

    /// <summary>
    /// Swims one length through "2" to "9", checking the steering each checkpoint gives and that
    /// only the next waypoint stays armed.
    /// </summary>
    static void SwimLength(dynamic swimmer)
    {
        bool[] down = { false, false, false, true, false, false, false }, up = { false, true, false, false, false, true, false };
        for (int tag = 2; tag <= 8; tag++)
        {
            Visit(swimmer.gameObject, swimmer.WayPoints[tag - 1]);
            for (int i = 0; i < 9; i++) Assert.Equal(i == tag, (bool)swimmer.WayPoints[i].activeSelf);
            Assert.Equal(down[tag - 2], (bool)swimmer.DownwardMovement);
            Assert.Equal(up[tag - 2], (bool)swimmer.UpwardMovement);
            if (tag == 6)
            {
                Assert.False((bool)swimmer.BackwardMovement);
                Run(1.05f);
                Assert.True((bool)swimmer.BackwardMovement);
                Assert.False((bool)swimmer.ForwardMovement);
            }
        }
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
            Engine.Reset();
            StylePanelOn panels = Panels(0);
            GameObject finish = FinishLine();
            dynamic player = Swimmer(panels.plyr, playerType, finish);
            dynamic rival = Swimmer(panels.opponentPlayer1, rivalType, finish);
            Engine.Frame(Frame);
            panels.TimeOff();

            dynamic winner = playerWins ? player : rival;
            SwimLength(winner);
            Visit(winner.gameObject, finish);
            Assert.Equal(playerWins ? 1 : 2, StylePanelOn.panelCounter);
            Assert.Equal(playerWins, panels.panelWin.activeSelf);
            Assert.Equal(!playerWins, panels.panelLose.activeSelf);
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
        type.GetField("ButtonPressed").SetValue(null, true);
        Engine.Frame(Frame);
        Assert.Equal(6f, (float)player.speed);
        Run(0.3f);
        Assert.Equal(5f, (float)player.speed);
        Assert.False((bool)type.GetField("ButtonPressed").GetValue(null));

        // Two quiet seconds outside a stroke state keep speed 5; in one, the swimmer idles at 1.
        anim.currentState = "Forward-Ideal";
        Run(2.1f);
        Assert.Equal(5f, (float)player.speed);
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
        PlayerPrefs.SetInt("LapCounter", 3);
        StylePanelOn panels = Panels(1, 1);
        GameObject finish = FinishLine();
        dynamic swimmer = Swimmer(result == 1 ? panels.plyr : panels.opponentPlayer1, type, finish);
        swimmer.enabled = false;
        Engine.Frame(Frame);
        panels.TimeOff();
        Assert.True((bool)swimmer.enabled);

        for (int lap = 1; lap <= 3; lap++)
        {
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
        Assert.Equal(result, StylePanelOn.panelCounter);
    }

    [Theory]
    [InlineData(0, 1, 3)]
    [InlineData(1, 2, 2)]
    public void RaceSetupPicksRivalsAndScriptsByMode(int countSett, int opponents, int racing)
    {
        StylePanelOn panels = Panels(countSett, opponents);
        GameObject[] rivals = { panels.opponentPlayer1, panels.opponentPlayer2, panels.opponentPlayer3 };
        foreach (Type type in PlayerScripts) AddScript(panels.plyr, type);
        foreach (GameObject rival in rivals)
        {
            foreach (Type type in RivalScripts) AddScript(rival, type);
        }
        Engine.Frame(Frame);

        Assert.Equal(0, Time.timeScale);
        for (int i = 0; i < 3; i++) Assert.Equal(i < racing, rivals[i].activeSelf);
        foreach (GameObject swimmer in new[] { panels.plyr, rivals[0], rivals[1], rivals[2] })
        {
            foreach (Type type in swimmer == panels.plyr ? PlayerScripts : RivalScripts)
            {
                bool lapScript = type.Name.Contains("Laps");
                Assert.Equal(lapScript == (countSett != 0), Script(swimmer, type).enabled);
            }
        }
    }
}
