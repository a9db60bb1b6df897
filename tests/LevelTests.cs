/*
 * Drives level one and the later scenes through the host's typed commands, each test starting as a
 * new player from Play's constructor. A command calls a public handler of the scene's behaviours
 * and then runs one frame. Wait runs 0.02 s frames, so the timed checks on energy gain, bot
 * spawning and the camera depend on that frame count. Results are read from the controller's
 * fields, from Text components found by name and from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play
{
    /// <summary>
    /// GameObject.Find returns only active objects, so this is null for a bot button that is
    /// missing or hidden.
    /// </summary>
    static Transform BotButton(int bot) => GameObject.Find("botbutton" + bot)?.transform;

    static int Scene => SceneManager.GetActiveScene().buildIndex;

    [Fact]
    public void OpeningALevelShowsPricesAndCountsAndStartsTheEnergy()
    {
        Do("taplevels", "LoadLevelOne");
        Assert.Equal(("10", "1/6", "10", "1/6"), (Game.zensp.text, Game.colsp.text, Game.zenmx.text, Game.colm.text));
        Assert.Equal(("20/100", "5/s"), (Text("OchText"), Text("ochp")));
        Assert.NotNull(BotButton(1));
        Assert.Null(BotButton(2));
        // 1.1 s is 55 frames of 0.02 s; in that time the count is expected to grow from 20 to 30.
        Wait(1.1f);
        Assert.Equal("30/100", Text("OchText"));
        // Set straight on the controller, not through a command; 0.6 s (30 frames) later the count
        // is expected to stop at 100 rather than pass it.
        Game.ochk = 98;
        Wait(0.6f);
        Assert.Equal("100/100", Text("OchText"));
    }

    [Fact]
    public void SentBotsAppearAtTheSpawnOneAfterAnother()
    {
        Do("taplevels", "LoadLevelOne", "BuyBot1", "BuyBot1");
        Assert.Equal("0/100", Text("OchText"));
        Wait(1);
        Assert.Equal("2", BotButton(1).GetChild(2).GetComponent<Text>().text);
        Assert.InRange(BotButton(1).GetChild(1).localScale.x, 0.4f, 0.45f);
        Wait(1.6f);
        Assert.Equal(-8, GameObject.Find("bot1(Clone)").transform.position.x);
        Assert.Equal("1", BotButton(1).GetChild(2).GetComponent<Text>().text);
    }

    [Fact]
    public void TheEnergyIsUpgradedFiveStepsToSixOfSix()
    {
        Do("taplevels", "LoadLevelOne");
        // Game finds the controller by name on each use; holding it here reads every field below
        // from the one component.
        var game = Game;
        game.ochk = 1000;
        Do("ToggleUpgradePanel");
        for (int click = 0; click < 6; click++)
        {
            // There are six clicks of each against five steps, so the sixth click of each meets a
            // maxed upgrade; the asserted 700 means 300 of the 1000 was spent.
            Do("upspeed", "upmax");
        }
        Assert.Equal((700, 10, 200), (game.ochk, game.ochkpl, game.mxochk));
        Assert.Equal(("6/6", "X", "6/6", "X"), (game.colsp.text, game.zensp.text, game.colm.text, game.zenmx.text));
    }

    [Fact]
    public void TheBonusesSpendACharge()
    {
        Money(100);
        // Money(100) runs a frame with the new balance before the bonuses are bought; the
        // assertions then expect each bonus's charge to be used up in the level.
        Do("OpenBonusPanel", "buybon1", "BuyBonusTwo", "taplevels", "LoadLevelOne", "bonuse1", "bonuse2");
        Assert.Equal((0, 0), (Pref("bon1"), Pref("bon2")));
        Assert.True(Game.bonusse2.activeSelf);
        Assert.False(Game.bbon2.activeSelf);
        Wait(1.5f);
        Assert.InRange(Game.bonuse_1.transform.GetChild(0).localScale.x, 0.45f, 0.6f);
        Wait(2);
        Assert.False(Game.bonuse_1.activeSelf);
    }

    [Fact]
    public void PanelsToggleAndPauseStopsTheEnergyAndTheSpawning()
    {
        Do("taplevels", "LoadLevelOne", "ToggleUpgradePanel");
        Assert.True(Game.upgread.activeSelf);
        Do("ToggleUpgradePanel", "tapmeny");
        Assert.False(Game.upgread.activeSelf);
        Assert.True(Game.winner.activeSelf);
        // TogglePause is expected to set Time.timeScale to 0, which makes Engine.Frame's deltaTime
        // 0. Coroutine waits then stop counting down, so the energy stays at 10 and no bot appears
        // in the next 3 s.
        Do("tapmeny", "BuyBot1", "TogglePause");
        Assert.False(Game.winner.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Do("tapmeny");
        Assert.True(Game.winner.activeSelf);
        Wait(3);
        Assert.Equal("10/100", Text("OchText"));
        Assert.Null(GameObject.Find("bot1(Clone)"));
        // Unpausing matters beyond this test too: Time.timeScale is static, and Play's constructor
        // does not reset it.
        Do("TogglePause");
        Wait(3);
        Assert.NotNull(GameObject.Find("bot1(Clone)"));
    }

    [Fact]
    public void AWinPaysAndSavesTheLevelAndALossShowsAnAd()
    {
        // win=true goes through Program.Command, which gives each behaviour with a public field
        // named win to Scenes.Set and then runs one frame.
        Do("taplevels", "LoadLevelOne", "win=true");
        Assert.Equal(("victory", "0 +100"), (Text("winorlos"), Text("mon")));
        Assert.Equal((1, 100), (Pref("lev1"), Pref("money")));
        Assert.False(GameObject.Find("spawner").GetComponent<Spawn1>().active);
        Do("RestartLevel");
        // Emptying the captured output makes the later Contains check see only what was printed
        // after the restart.
        printed.GetStringBuilder().Clear();
        Do("lose=true");
        Assert.Equal(("Lose", "100", 100), (Text("winorlos"), Text("mon"), Pref("money")));
        Assert.Contains("ad: interstitial shown", printed.ToString());
    }

    [Fact]
    public void NextLevelRestartAndBackToTheMenu()
    {
        Do("taplevels", "LoadLevelOne", "nextlev");
        Assert.Equal(1, Scene);
        Do("win=true", "nextlev");
        Assert.Equal((2, "lev2"), (Scene, Game.lev));
        Assert.Contains("ad: interstitial shown", printed.ToString());
        Game.ochk = 0;
        Do("RestartLevel");
        Assert.Equal((2, "20/100"), (Scene, Text("OchText")));
        Do("backlev");
        Assert.Equal(0, Scene);
        // Loads scene 18 directly, without the menu; the test expects nextlev after a win there to
        // leave scene 18 loaded.
        Program.Load(18);
        Do("win=true", "nextlev");
        Assert.Equal(18, Scene);
    }

    [Fact]
    public void TheCameraPansWithinItsLimitsAndShakes()
    {
        Do("taplevels", "LoadLevelOne", "MoveLeft");
        var camera = GameObject.Find("Main Camera");
        Wait(3);
        Assert.InRange(camera.transform.position.x, -10.1f, -10);
        Do("lefto", "right");
        Wait(5);
        Assert.InRange(camera.transform.position.x, 10, 10.1f);
        Do("righto");
        var x = camera.transform.position.x;
        Wait(1);
        Assert.Equal(x, camera.transform.position.x);
        // drosh=true is set through a command; the camera must move by less than 0.5 from x and
        // come back to x within a second.
        Do("drosh=true");
        Wait(0.1f);
        Assert.NotEqual(x, camera.transform.position.x);
        Assert.InRange(camera.transform.position.x, x - 0.5f, x + 0.5f);
        Wait(1);
        Assert.Equal(x, camera.transform.position.x);
    }
}
