/*
 * The shop, crafting and equipment components are driven the way a player would use them: select,
 * buy, then equip. Money, ownership and material stock live in PlayerPrefs, while the equipped
 * weapon and mode live in the statics TrueWeapon.Id, Odet.Id and GoGame.Go. Assertions check both
 * the stored values and the UI they drive: model scales, label texts and the active flags of
 * buttons and panels.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
    /// <summary>
    /// new int[n] only supplies the count, and each slot becomes a fresh Text.
    /// </summary>
    static Text[] Texts(int n) => Array.ConvertAll(new int[n], _ => Make.Ui<Text>());

    [Fact]
    public void J21_WeaponShopSelectsBuysAndEquips()
    {
        Engine.Reset();
        PlayerPrefs.SetInt("Money", 1000);
        // Indices 0 to 3 are guns and 4 to 7 are swords, as the equip checks below show: sword 5
        // becomes TrueWeapon.Id 1, and gun 2 becomes Odet.Id 2.
        var keys = new[] { "oneSave1", "twoSave2", "threeSave3", "forSave4", "one_Sword4", "Two_Sword5", "Three_Sword6", "For_Sword7" };
        var prices = Texts(8);
        foreach (var p in prices) p.text = "price";
        var items = Make.Objs(8);
        var buttons = Make.Objs(2);
        var putOn = Make.Ui<Text>();
        var noMoney = Make.Obj("No money");
        noMoney.SetActive(false);
        var shop = Make.Obj("Shop").With<New_BuyWeapon>("Name_Prefs", keys, "Price", new[] { 0, 500, 1500, 3000, 200, 800, 1200, 2500 },
            "status_price", prices, "Buttons", buttons, "id_Buttons_Scale", items, "put_on", putOn, "No_Maney", noMoney);
        Engine.Frame();

        // Selecting sword 5 scales its model to 0.3132012 and the other swords to 0.25834, and
        // shows the buy button instead of the equip button.
        shop.Buy_Weapon(5);
        Assert.Equal(0.3132012f, items[5].transform.localScale.x);
        Assert.Equal(0.25834f, items[4].transform.localScale.x);
        Assert.Equal(new[] { true, false }, Make.Shown(buttons));
        // Buying spends 800 of 1000, leaving 200. It saves the index 5 under that item's key and
        // blanks only that item's price label.
        shop.Buy();
        Assert.Equal(200, PlayerPrefs.GetInt("Money"));
        Assert.Equal(5, PlayerPrefs.GetInt("Two_Sword5"));
        Assert.Equal("", prices[5].text);
        Assert.Equal("price", prices[6].text);
        // The buy and equip buttons swap only on the next frame.
        Engine.Frame();
        Assert.Equal(new[] { false, true }, Make.Shown(buttons));
        // Equipping sword 5 sets TrueWeapon.Id to 5 - 4 = 1. The label reads "Clothed" only after
        // a frame.
        shop.Clothe();
        Assert.Equal(1, TrueWeapon.Id);
        Engine.Frame();
        Assert.Equal("Clothed", putOn.text);

        // Selecting a gun resets the label and uses gun scales of 1.2 for the selection and 1 for
        // the rest, while the sword models go back to 0.25834.
        shop.Buy_Weapon(3);
        Assert.Equal("Put on", putOn.text);
        Assert.Equal(1.2f, items[3].transform.localScale.x);
        Assert.Equal(1f, items[0].transform.localScale.x);
        Assert.Equal(0.25834f, items[5].transform.localScale.x);
        // Gun 3 costs 3000 against 200, so nothing is bought. The "No money" notice shows and
        // hides again after about a second.
        shop.Buy();
        Assert.Equal(200, PlayerPrefs.GetInt("Money"));
        Assert.Equal(0, PlayerPrefs.GetInt("forSave4"));
        Assert.True(noMoney.activeSelf);
        Engine.Run(1.05f);
        Assert.False(noMoney.activeSelf);

        shop.Buy_Weapon(2);
        // Equipping gun 2 sets Odet.Id to the index itself.
        shop.Clothe();
        Assert.Equal(2, Odet.Id);
    }

    [Fact]
    public void J22_OldShopBuysGunsAndSwords_BagShowsThem()
    {
        Engine.Reset();
        PlayerPrefs.SetInt("Money", 4000);
        var panels = Make.Objs(2, false);
        var gunButtons = Make.Objs(4, false);
        var buy = Make.Obj("Guns").With<Buy>("FunctionPanel", panels, "BuyButton", gunButtons);
        var error = Make.Obj("Error");
        error.SetActive(false);
        var swords = Make.Obj("Swords").With<BuySword>("errorShop", error);
        var owned = Make.Objs(4, false);
        var bag = Make.Obj("Bag").With<TestBag>("buy", buy, "weapon", Make.Obj("Owned").With<SetActiveWeapon>("Weapon", owned),
            "animator", Make.Obj("Anim").AddComponent<Animator>());
        bag.gameObject.SetActive(false);
        Engine.Frame();

        // The two guns cost 1500 together, leaving 2500 of 4000, and store 1 and 2 under their
        // keys.
        buy.BuyWeaponAK47();
        buy.ByWeaponGun_Hk();
        Assert.Equal(2500, PlayerPrefs.GetInt("Money"));
        Assert.Equal(1, PlayerPrefs.GetInt("OneSave"));
        Assert.Equal(2, PlayerPrefs.GetInt("TwoSave"));
        // The machine gun is unaffordable at 2500. Money is kept and panel 0 opens until ErorrShop
        // closes it.
        buy.Muchine_Gun();
        Assert.Equal(2500, PlayerPrefs.GetInt("Money"));
        Assert.Equal(0, PlayerPrefs.GetInt("ForSave"));
        Assert.True(panels[0].activeSelf);
        buy.ErorrShop();
        Assert.False(panels[0].activeSelf);

        // This sword costs 1500, leaving 1000, and is stored as 2. The next one is unaffordable
        // and shows the error object.
        swords.ShopBylova();
        Assert.Equal(1000, PlayerPrefs.GetInt("Money"));
        Assert.Equal(2, PlayerPrefs.GetInt("twoo"));
        swords.ShopTopor();
        Assert.True(error.activeSelf);
        Assert.Equal(1000, PlayerPrefs.GetInt("Money"));

        // The buttons are hidden first, so re-enabling the bag and running a frame must re-show
        // exactly the owned guns 0 and 1 and the owned sword 1.
        Array.ForEach(gunButtons, b => b.SetActive(false));
        bag.gameObject.SetActive(true);
        Engine.Frame();
        Assert.Equal(new[] { true, true, false, false }, Make.Shown(gunButtons));
        Assert.Equal(new[] { false, true, false, false }, Make.Shown(owned));

        // With 20000, the remaining guns and swords cost 13500 in total, leaving 6500. After a
        // frame every gun button and owned sword must be active again.
        PlayerPrefs.SetInt("Money", 20000);
        var guns = Make.Obj("Guns 2").With<Buy>("FunctionPanel", panels, "BuyButton", gunButtons);
        var blades = Make.Obj("Swords 2").With<BuySword>("errorShop", error);
        Engine.Frame();
        guns.Buy_Weapon_GunHk_33();
        guns.Muchine_Gun();
        blades.ShopFireSword();
        blades.ShopTopor();
        blades.ShopWaitSword();
        Assert.Equal(6500, PlayerPrefs.GetInt("Money"));
        Array.ForEach(gunButtons, b => b.SetActive(false));
        Engine.Frame();
        Assert.DoesNotContain(gunButtons, b => !b.activeSelf);
        Assert.DoesNotContain(owned, w => !w.activeSelf);

        var models = Make.Objs(4);
        // Each display call shows exactly one model. ShopNew after Indnew().Two() shows index 1,
        // ShopSword.Topor shows index 2, and IdWeapon.WaitSword shows index 3 and also equips it
        // as TrueWeapon.Id 3.
        new Indnew().Two();
        Make.Obj("Show").With<ShopNew>("Wp", models).Weapon();
        Assert.Equal(new[] { false, true, false, false }, Make.Shown(models));
        Make.Obj("Sword show").With<ShopSword>("Weapon", models).Topor();
        Assert.Equal(new[] { false, false, true, false }, Make.Shown(models));
        Make.Obj("Equip").With<IdWeapon>("_drop", models).WaitSword();
        Assert.Equal(new[] { false, false, false, true }, Make.Shown(models));
        Assert.Equal(3, TrueWeapon.Id);
    }

    [Fact]
    public void J23_MaterialShopSellsMedals()
    {
        Engine.Reset();
        // 34999 is one short of the 35000 price of medal 1.
        PlayerPrefs.SetInt("Money", 34999);
        var icon = Make.Ui<Image>();
        var price = Make.Ui<Text>();
        var noShop = Make.Obj("No shop");
        noShop.SetActive(false);
        var medals = Make.Objs(4);
        var shop = Make.Obj("Materials").With<MagaZin_Choice>("Sprits", icon, "Price_txt", price, "No_shop", noShop, "Buttons_Scale", medals);
        Engine.Frame();

        // Selecting medal 1 sets the icon, the price text and a 1.2 scale on its button, with 1 on
        // the others.
        shop.CLic_Id(1);
        Assert.Equal("medal_02", icon.sprite.name);
        Assert.Equal("35000", price.text);
        Assert.Equal(1.2f, medals[1].transform.localScale.x);
        Assert.Equal(1f, medals[0].transform.localScale.x);
        // The failed purchase shows the "No shop" object, which hides itself after about a second.
        shop.Buy_Sh();
        Assert.Equal(34999, PlayerPrefs.GetInt("Money"));
        Assert.True(noShop.activeSelf);
        Engine.Run(1.05f);
        Assert.False(noShop.activeSelf);

        PlayerPrefs.SetInt("Money", 40000);
        // 40000 - 35000 = 5000 remains, and the purchase stores 500 units of Two_Mehanic.
        shop.Buy_Sh();
        Assert.Equal(5000, PlayerPrefs.GetInt("Money"));
        Assert.Equal(500, PlayerPrefs.GetInt("Two_Mehanic"));

        var count = Make.Ui<Text>();
        var entry = Make.Ui<Image>();
        // Index 1 picks both the sprite name and the PlayerPrefs key, so the count label shows the
        // 500 just bought.
        var group = Make.Obj("Group").With<Shop_Game_Grouo>("Name_Sprite", new[] { "medal_01", "medal_02" }, "txt_point", count,
            "sprite_game", entry, "Txt_Player_Prefs", new[] { "One_Mehanic", "Two_Mehanic" });
        group.MaGaZine(1);
        Assert.Equal("500", count.text);
        Assert.Equal("medal_02", entry.sprite.name);
    }

    [Fact]
    public void J24_CraftingSpendsMaterialsOnce_MadeWeaponEquips()
    {
        Engine.Reset();
        // Gun mode is set first so the later equip can be seen switching GoGame.Go to 1.
        GoGame.Go = 2;
        PlayerPrefs.SetInt("Three_Mehanic", 600);
        PlayerPrefs.SetInt("four_Mehanic", 400);
        var kraft = Make.Obj("Kraft").AddComponent<Kraft_Weapon>();
        var stock = Texts(2);
        var button = Make.Ui<Text>();
        var label = Make.Ui<Text>();
        var made = Make.Obj("Made");
        made.SetActive(false);
        var costs = Texts(2);
        var icons = new[] { Make.Ui<Image>(), Make.Ui<Image>() };
        // Recipe 1 needs Three_Mehanic and four_Mehanic at 500 each, per the cost texts checked
        // below.
        var choice = Make.Obj("Recipes").With<Artefact_Choice>("Name_img", new[] { "Axe", "Hammer", "Blade" }, "TXT_Mehanic", costs,
            "_prefs", new[] { "One_Mehanic", "Two_Mehanic", "Three_Mehanic", "four_Mehanic" }, "Txt_Player", stock,
            "Name_art", new[] { "medal_01", "medal_02", "medal_03", "medal_05" }, "Icons_art", icons,
            "kr_weapon", kraft, "txt_But", button, "Text_weapon", Make.Ui<Text>(), "CrafrtingWeapon", label, "Kr_object", made);

        choice.ClicID(1);
        Assert.Equal("Create", button.text);
        Assert.Equal(new[] { "500", "500" }, Array.ConvertAll(costs, t => t.text));
        Assert.Equal(new[] { "medal_03", "medal_05" }, Array.ConvertAll(icons, i => i.sprite.name));
        Assert.Equal(new[] { "600", "400" }, Array.ConvertAll(stock, t => t.text));
        // 400 of four_Mehanic is below 500, so neither material is spent.
        kraft.Work_Craft();
        Assert.Equal(600, PlayerPrefs.GetInt("Three_Mehanic"));
        Assert.Equal(400, PlayerPrefs.GetInt("four_Mehanic"));

        PlayerPrefs.SetInt("four_Mehanic", 700);
        // The first call spends 500 of each: 600 - 500 = 100 and 700 - 500 = 200. The second call
        // changes nothing.
        kraft.Work_Craft();
        kraft.Work_Craft();
        Assert.Equal(100, PlayerPrefs.GetInt("Three_Mehanic"));
        Assert.Equal(200, PlayerPrefs.GetInt("four_Mehanic"));
        // After crafting, selecting the recipe reports "Made", shows the made object and equips
        // weapon 4.
        choice.ClicID(1);
        Assert.Equal("Made", button.text);
        Assert.Equal(4, TrueWeapon.Id);
        Assert.True(made.activeSelf);

        TrueWeapon.Id = 0;
        var state = Make.Ui<Text>();
        var equip = Make.Obj("Equip").With<Shop_Game_Artefact>("Sprite", Make.Ui<Image>(), "name_Spite", new[] { "medal_01", "medal_02" },
            "Weapon_text", state);
        // Artefact 0 was never crafted, so it reads "not done" and equipping it leaves
        // TrueWeapon.Id at 0.
        equip.Choice_Weapon(0);
        Assert.Equal("not done", state.text);
        equip.Buy_Weapon();
        Assert.Equal(0, TrueWeapon.Id);
        // The crafted artefact 1 can be equipped. This sets weapon 4 and switches GoGame.Go to
        // sword mode 1.
        equip.Choice_Weapon(1);
        Assert.Equal("Put on", state.text);
        equip.Buy_Weapon();
        Assert.Equal(4, TrueWeapon.Id);
        Assert.Equal(1, GoGame.Go);
        choice.Id_Clothe();
        Assert.Equal("Clothe", label.text);
    }
}
