/*
 * Checks the menu scripts: the intro camera and walking zombie, level loading, and the panel
 * toggles. Each fact resets Engine and the static flags the scripts read, and wires private fields
 * by name through With. After a call or some frames it asserts which objects are active, mostly
 * through Make.Shown over an array.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{

    /// <summary>
    /// The zombie waits until the camera comes from z 3 to z 1.5, then walks toward point 0 at z 8;
    /// Id_Position(1) turns the camera toward the first panel and sends the zombie on toward point
    /// 1.
    /// </summary>
    [Fact]
    public void J18_IntroTurnsCameraToThePanel_ZombieWalksItsPoints()
    {
        Engine.Reset();
        Set_Active_Zombie.Boleen_Anim = false;
        Play_Anim.Start_Corutune = false;
        var camera = Make.Obj("Camera", 0, 0, 3);
        var point = new[] { Make.Obj("Point 0", 0, 0, 8, "Pos_zombie"), Make.Obj("Point 1", 8, 0, 8, "Pos_zombie") };
        point[1].SetActive(false);
        var zombie = Make.Obj("Menu zombie", 0, 0, 4, "Zombe");
        zombie.Box(1, false);
        var mebu = zombie.With<Zombie_Mebu>("target_Bot", point[0].transform, "Agent_Bot", zombie.AddComponent<NavMeshAgent>());
        // Disabled at first so the fact can see the intro enable it.
        mebu.enabled = false;
        var gate = Make.Obj("Gate", 0, 0, 8);
        gate.Box();
        gate.With<Play_Anim>("point", point, "_Mebu", mebu);
        var menuChoice = Make.Obj("Menu choice");
        menuChoice.SetActive(false);
        var goGame = Make.Obj("GoGame").With<GoGame>("MenuCh", menuChoice);
        var shop = Make.Obj("Shop");
        shop.SetActive(false);
        var buy = shop.With<New_BuyWeapon>("status_price", new[] { Make.Ui<Text>() });
        var choicePanel = Make.Obj("Choice panel");
        var menu = Make.Obj("Menu").With<Controll_Menu>("buyWeapon", buy, "Panel_Choice", choicePanel);
        var panels = Make.Objs(3, false);
        var back = Make.Obj("Back");
        back.SetActive(false);
        var shops = Make.Obj("Shops");
        var intro = Make.Obj("Intro").With<Set_Active_Zombie>("Camera", camera.transform, "back_buttons", back, "Ch_buttins", Make.Obj("Ch"),
            "Set_active_shops", shops, "_Mebu", mebu, "animator", Make.Obj("Anim").AddComponent<Animator>(), "array_Panel", panels,
            "goGame", goGame, "Stop", true);

        Engine.Run(0.5f);
        Assert.False(mebu.enabled);
        camera.transform.position = new Vector3(0, 0, 1.5f);
        Engine.Run(1);
        Assert.True(mebu.enabled);
        Assert.InRange(zombie.transform.position.z, 6, 7.5f);

        camera.transform.position = new Vector3(0.2f, 0, 0.652457f);
        menu.Id_Position(1);
        Assert.False(choicePanel.activeSelf);
        Engine.Run(1);
        // After one second the yaw is 35 to 45 degrees with panel 1 still hidden; a quaternion y
        // of at least 0.6 then means a yaw of at least about 74 degrees, since sin(37°) is about
        // 0.6.
        Assert.InRange(camera.transform.eulerAngles.y, 35, 45);
        Assert.False(panels[1].activeSelf);
        Engine.Run(1);
        Assert.True(camera.transform.rotation.y >= 0.6f);
        Assert.Equal(new[] { false, true, false }, Make.Shown(panels));
        Assert.True(back.activeSelf);
        Assert.False(shops.activeSelf);
        // The zombie is heading for point 1 at x 8, and point 0 has been switched off.
        Assert.True(zombie.transform.position.x > 3);
        Assert.False(point[0].activeSelf);

        intro.Game_Buttons();
        Assert.True(menuChoice.activeSelf);
        var panel = Make.Obj("Panel");
        // Pd hides its Panel, shows the shops and sets intro.start.
        Make.Obj("Close").With<PanelFalse>("Panel", panel, "set_", intro).Pd();
        Assert.True(shops.activeSelf && intro.start);
        Assert.False(panel.activeSelf);
    }

    /// <summary>
    /// LoadingProgeress(1) shows loading[0] and drives sliders[0] while scene 1 loads, so argument
    /// 1 picks array index 0; it also hides the back button, sets Boleen_Anim and makes GoGame.Go
    /// 2.
    /// </summary>
    [Fact]
    public void J19_LevelSelectLoadsTheLevelWithItsProgress()
    {
        Engine.Reset();
        Set_Active_Zombie.Boleen_Anim = false;
        GoGame.Go = 0;
        var loading = Make.Objs(5, false);
        var sliders = Array.ConvertAll(Make.Objs(5), o => o.AddComponent<Slider>());
        var back = Make.Obj("Back");
        var button = Make.Obj("Levels").With<ClicButton>("PanelLaod", loading, "slider", sliders, "Button_NaZad", back);
        Engine.Frame();

        button.LoadingProgeress(1);
        Assert.False(back.activeSelf);
        Assert.True(Set_Active_Zombie.Boleen_Anim);
        Assert.Equal(2, GoGame.Go);
        Assert.Equal(new[] { true, false, false, false, false }, Make.Shown(loading));
        float moved = 0;
        // Allows at most ten frames; the slider passes 0.5 before scene 1 replaces the level
        // objects.
        for (int i = 0; i < 10 && Engine.Scene != 1; i++) { moved = Math.Max(moved, sliders[0].value); Engine.Frame(); }
        Assert.True(moved > 0.5f);
        Assert.Equal(1, Engine.Scene);
        Assert.Null(GameObject.Find("Levels"));

        Engine.Reset();
        var tabs = Make.Objs(3);
        var elements = Make.Obj("Tabs").With<Elements>("SetActiveTab", tabs);
        // Next_idPanel shows only the chosen tab, and OneChoiceLvl goes back to tab 0.
        elements.Next_idPanel(2);
        Assert.Equal(new[] { false, false, true }, Make.Shown(tabs));
        elements.OneChoiceLvl();
        Assert.Equal(new[] { true, false, false }, Make.Shown(tabs));
    }

    [Fact]
    public void J20_MenuPanelsShowAndHide()
    {
        Engine.Reset();
        var shopPanels = Make.Objs(4, false);
        var open = Make.Obj("Open").With<OpenShop>("PanelShop", shopPanels);
        shopPanels[3].SetActive(true);
        // IdScale(1) shows panel 1 and hides panel 3, which was made active first to prove the
        // others are cleared; OnExit then hides all four.
        open.IdScale(1);
        Assert.Equal(new[] { false, true, false, false }, Make.Shown(shopPanels));
        open.OnExit();
        Assert.Equal(new bool[4], Make.Shown(shopPanels));

        var pages = Make.Objs(2);
        var next = Make.Obj("Next").With<NextShop>("ArrShopPanel", pages);
        next.ShopTwoPanel();
        Assert.Equal(new[] { false, true }, Make.Shown(pages));
        next.BackPanelShop();
        Assert.Equal(new[] { true, false }, Make.Shown(pages));

        var anims = Array.ConvertAll(Make.Objs(3), o => o.AddComponent<Animator>());
        // Shop_Game(2) leaves only Animator 2 enabled.
        Make.Obj("Menu").With<Buttons_Menu>("animation", anims).Shop_Game(2);
        Assert.Equal(new[] { false, false, true }, Array.ConvertAll(anims, a => a.enabled));

        var choices = Make.Objs(3);
        var but = Make.Obj("But");
        var price = Make.Obj("Price").With<Id_Price>("Choice_Buttons", choices, "But", but);
        price.ID_Panel(1);
        Assert.Equal(new[] { false, true, false }, Make.Shown(choices));
        Assert.True(but.activeSelf);
        // ID_Panel shows only the chosen choice and keeps But active for 1 but not for 2.
        price.ID_Panel(2);
        Assert.Equal(new[] { false, false, true }, Make.Shown(choices));
        Assert.False(but.activeSelf);

        var all = Make.Objs(2);
        Make.Obj("Hide").With<BUttons_active>("Arra_panel", all).Method_Set_Active();
        Assert.Equal(new bool[2], Make.Shown(all));

        var stock = Make.Obj("Stock");
        stock.SetActive(false);
        var closed = Make.Obj("Closed");
        var active = Make.Obj("Active");
        // Open_Stock shows the stock and hides both the closed object and its own object.
        active.With<Active>("AciveObj", stock, "CloseObj", closed).Open_Stock();
        Assert.True(stock.activeSelf);
        Assert.False(closed.activeSelf || active.activeSelf);

        var kraft = Make.Objs(3, false);
        var hidden = Make.Obj("Menu page");
        // Open_Kraft shows object_Set and back and hides the menu page.
        Make.Obj("Kraft").With<Set_Game>("object_Set", kraft[0], "Object_false", hidden, "back", kraft[1]).Open_Kraft();
        Assert.True(kraft[0].activeSelf && kraft[1].activeSelf);
        Assert.False(hidden.activeSelf);

        var bosses = Make.Objs(2);
        Make.Obj("Shop").With<Shop>("BossPanel", bosses).ReturnMenu();
        Assert.Equal(new bool[2], Make.Shown(bosses));
    }
}
