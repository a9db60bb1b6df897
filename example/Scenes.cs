// The scenes of the game, built in code in place of Unity's scene files: just the objects, children and
// components that the scripts look up, and the inspector values that the jobs need.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Word forms of 1 to 18, read at index n - 1 to build handler names, so level button 3 is
    /// wired to "LoadLevelThree".
    /// </summary>
    static readonly string[] numbers = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen" };

    // The loaded scene's OnClick wiring, as its scene file holds it: the button object that calls each handler.
    public static readonly Dictionary<string, GameObject> buttons = new Dictionary<string, GameObject>();

    // Scene 0 is the menu, scenes 1 to 18 the levels, as in the game's build settings.
    public static void Register()
    {
        Engine.AddScene("menu", Menu);
        for (int n = 1; n <= 18; n++)
        {
            // Each closure needs its own copy of the level number, because the loop variable is
            // shared by every iteration and would read 19 once the loop ends.
            int level = n;
            Engine.AddScene("level" + level, () => Level(level));
        }
    }

    // Sets public fields from "name=value" pairs, as the inspector does.
    public static void Set(object target, string values)
    {
        // Pairs are split on spaces, so a value cannot contain one. A pair without '=' or naming
        // no public field throws, and Program.Command reports that as "bad value". The invariant
        // culture makes "min=-0.5" give -0.5 on any machine.
        foreach (var pair in values.Split(' '))
        {
            var parts = pair.Split('=');
            var field = target.GetType().GetField(parts[0]);
            field.SetValue(target, Convert.ChangeType(parts[1], field.FieldType, CultureInfo.InvariantCulture));
        }
    }

    static void Put(object target, string field, object value)
    {
        // Put stores an object as it is, with no conversion, for clips, transforms and components
        // that Set cannot parse from text.
        target.GetType().GetField(field).SetValue(target, value);
    }

    // A named child of parent (a root where parent is null).
    static GameObject Make(string name, GameObject parent, bool active = true, bool rect = false)
    {
        // With rect set, the object gets a RectTransform in place of a plain Transform.
        var made = rect ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
        made.transform.parent = parent?.transform;
        made.SetActive(active);
        return made;
    }

    static GameObject Button(string handler, GameObject button)
    {
        // The map is keyed by handler method name, so a later button with the same name replaces
        // the earlier one. Program.Command refuses a handler whose button is not active in the
        // hierarchy.
        buttons[handler] = button;
        return button;
    }

    static Text Label(string name, GameObject parent) => Make(name, parent).AddComponent<Text>();

    // A child named after the field of target that holds it; a Text where the field is one.
    static GameObject Part(object target, string field, GameObject parent, bool active = true, bool rect = false)
    {
        var made = Make(field, parent, active, rect);
        // A Text-typed field receives the added Text component. Any other field receives the
        // GameObject itself, so it must accept one.
        Put(target, field, target.GetType().GetField(field).FieldType == typeof(Text) ? made.AddComponent<Text>() : made);
        return made;
    }

    /// <summary>
    /// A clip that carries only a name.
    /// </summary>
    static AudioClip Clip(string name) => new AudioClip { name = name };

    static void Menu()
    {
        // Each scene rebuilds the map, so no handler name from the scene before stays wired.
        buttons.Clear();
        var contr = Make("contr", null);
        var menu = contr.AddComponent<minemenecon>();
        contr.AddComponent<AudioSource>();
        menu.buy = Clip("buy");
        menu.click = Clip("click");
        menu.lockk = Clip("lock");
        var canvas = Make("Canvas", null);
        Part(menu, "MainPanel", canvas);
        Part(menu, "MoneyText", canvas);
        // These panels start inactive, so their buttons count as hidden until a handler shows
        // them.
        var levels = Part(menu, "levels", canvas, false);
        var shop = Part(menu, "shop", canvas, false);
        var bonuses = Part(menu, "bonusemag", canvas, false);
        Part(menu, "loading", canvas, false);
        for (int n = 1; n <= 18; n++)
        {
            var button = Button("LoadLevel" + numbers[n - 1], Make("level" + n, levels));
            button.AddComponent<butlev>().numlev = n;
            Make("open", button);
            Make("lock", button);
        }
        for (int i = 1; i <= 8; i++)
        {
            // Read from the inside out, with i = 2: object "ItemTwoButton" goes under shop, is
            // wired to "PurchaseItemTwo", and gets a "tag" child holding a "price" Text.
            Label("price", Make("tag", Button("PurchaseItem" + numbers[i - 1], Part(menu, "Item" + numbers[i - 1] + "Button", shop))));
            foreach (var (kind, handler) in new[] { ("ulhp", "UpgradeHp"), ("ulur", "UpgradeDamage") })
            {
                // With i = 3, this makes fields "ulhp3g" and "ulur3g". Each has a "buy" child
                // wired to "UpgradeHpThree" or "UpgradeDamageThree", plus an inactive "owned"
                // child.
                var upgrade = Part(menu, kind + i + "g", shop);
                Button(handler + numbers[i - 1], Make("buy", upgrade));
                Make("owned", upgrade, false);
            }
            // With i = 3: zenbt3=90, ulhp3=30, ulhp3zen=20, ulur3=15, ulur3zen=20.
            Set(menu, $"zenbt{i}={30 * i} ulhp{i}={10 * i} ulhp{i}zen=20 ulur{i}={5 * i} ulur{i}zen=20");
        }
        Part(menu, "money22", shop).AddComponent<Text>();
        Part(menu, "poldamage", shop, rect: true);
        Part(menu, "polarmor", shop, rect: true);
        Button("tapdamagebash", Part(menu, "damagebashzen", shop));
        Button("taparmorbash", Part(menu, "armorbashzen", shop));
        Set(menu, "damagebashmaxlevel=5 armorbashmaxlevel=5");
        for (int level = 1; level <= 5; level++)
        {
            // Five levels, to match the max levels of 5; level 5 gives znachdamage5=50 and
            // zendamagebashlevel5=100.
            Set(menu, $"znachdamage{level}={10 * level} znacharmor{level}={10 * level} zendamagebashlevel{level}={20 * level} zenarmorbashlevel{level}={20 * level}");
        }
        foreach (var (field, handler) in new[] { ("BonusTwoTimePanel", "ulb2time"), ("BonusTwoDamagePanel", "ulb2uron"), ("ulbon1time", "ultimebon1") })
        {
            var panel = Part(menu, field, bonuses);
            Make("icon", panel);
            // Read from the inside out, the chain is panel / button (wired to the handler, with a
            // "price" Text) / level / count Text.
            Label("count", Make("level", Label("price", Button(handler, Make("button", panel))).gameObject));
        }
        foreach (var (field, handler) in new[] { ("butb2", "BuyBonusTwo"), ("buybonn1", "buybon1") })
        {
            var button = Button(handler, Part(menu, field, bonuses));
            Label("price", button);
            Label("count", button);
        }
        Set(menu, "zenulb2time1=30 zenulb2time2=60 znb2time1=3 znb2time2=4 znb2time3=5 zenulb2uron1=30 zenulb2uron2=60 znb2uron1=10 znb2uron2=20 znb2uron3=30");
        Set(menu, "zenbon2=20 zenbon1time=40 znbon1time1=3 znbon1time2=5 zen1shtbon1=15");
    }

    static void Level(int n)
    {
        buttons.Clear();
        // With speed=5, the camera's limits are -10 and 10.
        Set(Make("Main Camera", null).AddComponent<cameracod>(), "LeftLimit=-10 RightLimit=10 speed=5 min=-0.5 max=0.5 trel=0.5");
        Make("spawner", null).AddComponent<Spawn1>().active = true;
        var canvas = Make("Canvas", null);
        var bots = Make("bots", canvas);
        var game = Make("controller", bots).AddComponent<controllergame>();
        // The spawn point is a root object at x = -8, outside the canvas.
        Part(game, "spawn", null).transform.position = new Vector3(-8, 0, 0);
        game.winnn = Clip("win");
        game.lossse = Clip("lose");
        game.click = Clip("click");
        for (int i = 1; i <= 8; i++)
        {
            var button = Button("BuyBot" + i, Make("botbutton" + i, bots));
            button.AddComponent<butbot>().botnumber = i;
            Make("icon", button);
            Make("bar", button, rect: true);
            Label("count", button);
            var prefab = new GameObject("bot" + i);
            // Taking the template out of Engine.objects keeps it out of "show" and out of the
            // behaviours that commands search; it is reached only through its bot field.
            Engine.objects.Remove(prefab);
            Put(game, "bot" + i, prefab.transform);
            // With i = 4, bzen4=40.
            Set(game, $"bzen{i}={10 * i}");
        }
        for (int step = 1; step <= 5; step++)
        {
            // With step = 2: zen2sp=20, ulsp2=7, zen2mx=20, ulmx2=140.
            Set(game, $"zen{step}sp={10 * step} ulsp{step}={5 + step} zen{step}mx={10 * step} ulmx{step}={100 + 20 * step}");
        }
        // The level name is text, so level 7 gives lev="lev7".
        Set(game, $"lev=lev{n} money=100 money2=20 trel=0.5 ochk=20 ochkpl=5 mxochk=100 maxlevel=18");
        Set(game, "colupspeed=1 colupmax=1 mcolupspeed=6 mcolupmax=6");
        Part(game, "OchText", canvas);
        Part(game, "ochp", canvas);
        var upgrades = Part(game, "upgread", canvas, false);
        foreach (var field in new[] { "zensp", "colsp", "zenmx", "colm" })
        {
            Part(game, field, upgrades);
        }
        // This must come after the loop above has filled zensp and zenmx; before that, both fields
        // are unset.
        Button("upspeed", game.zensp.gameObject);
        Button("upmax", game.zenmx.gameObject);
        var winner = Part(game, "winner", canvas, false);
        Part(game, "winorlos", winner);
        Part(game, "mon", winner);
        Make("bar", Button("bonuse1", Part(game, "bonuse_1", canvas)), rect: true);
        Button("bonuse2", Part(game, "bbon2", canvas));
        Part(game, "bonusse2", canvas, false);
        Part(game, "loading", canvas, false);
    }
}
