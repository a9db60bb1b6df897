/*
 * Checks the menu scene: the PlayerPrefs defaults it writes on opening, the prices and labels it
 * shows, the panel each button brings up, and purchases and upgrades paid from a balance set by
 * Money. Each test starts with empty PlayerPrefs and scene 0 loaded. Results are read from
 * PlayerPrefs and from the menu controller's fields and labels.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    /// <summary>
    /// Walks child indices from the owner's transform and returns that object's Text: Label(x, 1,
    /// 0) reads x's child 1, then that child's child 0; with no indices it reads the owner's own
    /// Text.
    /// </summary>
    static string Label(GameObject owner, params int[] path) => path.Aggregate(owner.transform, (at, i) => at.GetChild(i)).GetComponent<Text>().text;

    [Fact]
    public void OpeningTheMenuSetsTheDefaultsAndShowsPricesMoneyAndLevels()
    {
        var keys = new[] { "bt1buy", "utimebon1", "timebon1", "ultimeb2", "ulbon2time", "uluronb2", "ulbon2uron", "damagebashlevel", "bashdamage", "armorbashlevel", "basharmor" };
        // Pref gives 0 for an unset key, so each 1, 3 or 10 here was written by the menu when it
        // loaded.
        Assert.Equal(new[] { 1, 1, 3, 1, 3, 1, 10, 1, 10, 1, 10 }, keys.Select(Pref));
        Assert.Equal("60", Label(Menu.ItemTwoButton, 0, 0));
        Assert.False(Menu.ItemOneButton.activeSelf);
        // These heights are six times the defaults of 10 for bashdamage and basharmor.
        Assert.Equal((60f, 60f), (Menu.poldamage.transform.localScale.y, Menu.polarmor.transform.localScale.y));
        PlayerPrefs.SetInt("ulur3tr", 15);
        // Money runs one frame after setting the balance, so that frame runs with both the new
        // balance and the ulur3tr value set above.
        Money(70);
        Assert.Equal(("70", "70"), (Text("MoneyText"), Menu.money22.GetComponent<Text>().text));
        Assert.Equal(("40", "40"), (Menu.damagebashzen.text, Menu.armorbashzen.text));
        Assert.Equal(("30$", "1/3", "40$", "20$", "0"), (Label(Menu.BonusTwoTimePanel, 1, 0), Label(Menu.BonusTwoDamagePanel, 1, 0, 0, 0), Label(Menu.ulbon1time, 1, 0), Label(Menu.butb2, 0), Label(Menu.buybonn1, 1)));
        Assert.True(Menu.ulur3g.transform.GetChild(1).gameObject.activeSelf);
        Assert.False(Menu.ulhp3g.transform.GetChild(1).gameObject.activeSelf);
        Do("taplevels");
        Assert.Equal(1, Menu.LevelsUnlocked);
        // A level button reads open when its child 0 is active and lock when its child 1 is; only
        // level 1 is expected open for a new player.
        Assert.Equal("open lock lock", string.Join(" ", Enumerable.Range(1, 3).Select(n => GameObject.Find("level" + n).transform).Select(b => b.GetChild(0).gameObject.activeSelf ? "open" : b.GetChild(1).gameObject.activeSelf ? "lock" : "")));
    }

    [Fact]
    public void PanelButtonsShowTheirPanel()
    {
        foreach (var (command, shown) in new[] { ("taplevels", "levels"), ("taposn", "MainPanel"), ("shopp", "shop"), ("OpenBonusPanel", "bonusemag"), ("OpenBotsPanel", "shop"), ("backm", "MainPanel") })
        {
            Do(command);
            // Names the active panels among the four; each step expects exactly one, and
            // OpenBotsPanel is expected to show shop.
            Assert.Equal(shown, string.Join(" ", new[] { Menu.MainPanel, Menu.levels, Menu.shop, Menu.bonusemag }.Where(p => p.activeSelf).Select(p => p.name)));
        }
    }

    [Fact]
    public void BuyingABotTypeSavesItAndHidesItsButton()
    {
        Money(100);
        Do("OpenBotsPanel", "PurchaseItemTwo");
        // 40 left of 100 means the bot type cost 60, the price the first menu test reads on this
        // button.
        Assert.Equal((40, 1), (Pref("money"), Pref("bt2buy")));
        Assert.False(Menu.ItemTwoButton.activeSelf);
        Assert.Contains("sound: buy", printed.ToString());
    }

    [Fact]
    public void ABotsHealthAndDamageAreUpgradedOnce()
    {
        Money(100);
        Do("OpenBotsPanel", "UpgradeHpOne", "UpgradeHpOne", "UpgradeDamageEight");
        // Three taps spend only 40, so the repeated UpgradeHpOne is expected to charge nothing.
        Assert.Equal((60, 10, 40), (Pref("money"), Pref("ulhp1tr"), Pref("ulur8tr")));
        Assert.False(Menu.ulhp1g.transform.GetChild(0).gameObject.activeSelf);
        Assert.True(Menu.ulhp1g.transform.GetChild(1).gameObject.activeSelf);
    }

    [Fact]
    public void TheBaseIsUpgradedToItsTopLevelAndThePriceTurnsToX()
    {
        Money(1000);
        Do("OpenBotsPanel", "tapdamagebash", "tapdamagebash", "tapdamagebash", "tapdamagebash", "tapdamagebash", "taparmorbash");
        // The level goes from 1 to 5, so four of the five taps took effect and cost 280 together;
        // the armor tap cost 40, its price before.
        Assert.Equal(1000 - 280 - 40, Pref("money"));
        Assert.Equal((5, 50, 2, 20), (Pref("damagebashlevel"), Pref("bashdamage"), Pref("armorbashlevel"), Pref("basharmor")));
        Assert.Equal(("X", "60"), (Menu.damagebashzen.text, Menu.armorbashzen.text));
        Assert.Equal((300f, 120f), (Menu.poldamage.transform.localScale.y, Menu.polarmor.transform.localScale.y));
    }

    [Fact]
    public void BonusOneIsBoughtAndItsTimeLengthenedOnce()
    {
        Money(100);
        Do("OpenBonusPanel", "buybon1", "ultimebon1", "ultimebon1");
        // 55 is spent. utimebon1 stops at 2, and the second ultimebon1 finds its price already at
        // X.
        Assert.Equal((45, 1, 2, 5), (Pref("money"), Pref("bon1"), Pref("utimebon1"), Pref("timebon1")));
        Assert.Equal(("1", "X"), (Label(Menu.buybonn1, 1), Label(Menu.ulbon1time, 1, 0)));
    }

    [Fact]
    public void BonusTwoIsBoughtAndRaisedToThreeOfThree()
    {
        Money(200);
        Do("OpenBonusPanel", "BuyBonusTwo", "ulb2time", "ulb2time", "ulb2time", "ulb2uron", "ulb2uron", "ulb2uron");
        // Each counter goes from its default of 1 to 3, so of the three clicks on each upgrade the
        // last meets the top; all 200 is spent.
        Assert.Equal((0, 1, 3, 5, 3, 30), (Pref("money"), Pref("bon2"), Pref("ultimeb2"), Pref("ulbon2time"), Pref("uluronb2"), Pref("ulbon2uron")));
        Assert.Equal(("X", "3/3", "X", "3/3", "1"), (Label(Menu.BonusTwoTimePanel, 1, 0), Label(Menu.BonusTwoTimePanel, 1, 0, 0, 0), Label(Menu.BonusTwoDamagePanel, 1, 0), Label(Menu.BonusTwoDamagePanel, 1, 0, 0, 0), Label(Menu.butb2, 1)));
    }

    [Fact]
    public void AnUnlockedLevelLoads()
    {
        Do("taplevels", "LoadLevelOne");
        Assert.Equal((1, "level1"), (SceneManager.GetActiveScene().buildIndex, Application.loadedLevelName));
        Assert.Equal("lev1", Game.lev);
    }
}
