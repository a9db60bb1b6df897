/*
 * Checks what the game refuses: buys and upgrades without enough money or energy, a bot type
 * bought twice or sent unbought, and a locked level. It also checks that a replayed win pays less
 * and that a win unlocks the next level. Each test starts from empty PlayerPrefs with the menu
 * loaded.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RuleTests : Play
{
    [Fact]
    public void TooLittleMoneyOrTooFewPointsChangesNothing()
    {
        Money(10);
        Do("OpenBotsPanel", "PurchaseItemTwo", "UpgradeHpOne", "UpgradeDamageOne", "tapdamagebash", "taparmorbash", "OpenBonusPanel", "buybon1", "ultimebon1", "BuyBonusTwo", "ulb2time", "ulb2uron");
        // Every value is as before the taps: 10 money, nothing bought, and each level or counter
        // at its default of 1.
        Assert.Equal(new[] { 10, 0, 0, 0, 1, 1, 0, 1, 0, 1, 1 }, new[] { "money", "bt2buy", "ulhp1tr", "ulur1tr", "damagebashlevel", "armorbashlevel", "bon1", "utimebon1", "bon2", "ultimeb2", "uluronb2" }.Select(Pref));
        Assert.True(Menu.ItemTwoButton.activeSelf);
        // ochk=5 sets the controller's energy through a command, leaving too little for the send,
        // the upgrades and the bonus that follow.
        Do("taplevels", "LoadLevelOne", "ToggleUpgradePanel", "ochk=5", "BuyBot1", "upspeed", "upmax", "bonuse1");
        var game = Game;
        Assert.Equal((5, 0, 1, 1, 0), (game.ochk, game.coltime1, game.colupspeed, game.colupmax, game.bonn1));
    }

    [Fact]
    public void ABoughtBotTypeIsNotChargedTwiceAndOneNotBoughtCannotBeSent()
    {
        Money(200);
        Do("OpenBotsPanel", "PurchaseItemThree", "PurchaseItemThree", "taplevels", "LoadLevelOne", "BuyBot2");
        // 200 - 110 = 90, charged once for two taps; the unchanged 20/100 means BuyBot2 spent no
        // energy.
        Assert.Equal(110, Pref("money"));
        Assert.Equal("20/100", Text("OchText"));
    }

    [Fact]
    public void ALockedLevelDoesNotLoad()
    {
        Do("taplevels", "LoadLevelTwo");
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.False(Menu.loading.activeSelf);
        Assert.Contains("sound: lock", printed.ToString());
    }

    [Fact]
    public void AReplayedWinPaysMoneyTwoOnly()
    {
        Do("taplevels", "LoadLevelOne", "win=true", "RestartLevel", "win=true");
        // The first win pays 100 and the replay only 20, so the balance ends at 120.
        Assert.Equal(("100 +20", 120), (Text("mon"), Pref("money")));
    }

    [Fact]
    public void AWonLevelUnlocksTheNextInTheMenu()
    {
        Do("taplevels", "LoadLevelOne", "win=true", "backlev", "taplevels");
        Assert.True(GameObject.Find("level2").transform.GetChild(0).gameObject.activeSelf);
        Do("LoadLevelTwo");
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }
}
