/*
 * Covers the player controller and its buttons: stick movement and turning, jumping, action flags,
 * armour and health under hits, the health bonus, aiming at zombies, and pausing and leaving the
 * level. Facts build the player with Make.Player and set the statics the scripts read (GoGame.Go,
 * Zombe.Point, ChoiceLvl.IdDamage, Controll.Cam). They then drive pointer events, key holds and
 * frames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using Xunit;

public class PlayerTests
{
    /// <summary>
    /// GoGame.Go picks the run flag: at 2 the player sets Run, at 1 Run_Sword.
    /// </summary>
    [Fact]
    public void J1_StickDragMovesAndTurnsPlayer_ReleaseStopsIt()
    {
        Engine.Reset();
        GoGame.Go = 2;
        Zombe.Point = 0;
        PlayerPrefs.SetInt("Money", 75);
        var player = Make.Player();
        player.JumpPower = 10;
        var anim = player.GetComponent<Animator>();
        var camera = Make.Obj("Main Camera", 0, 5, -5).With<Camera3d>("Target", player.transform);
        // The values change after this first frame, so the asserted texts and fill amounts show
        // they are copied into the UI on the next one.
        Engine.Frame();
        player.Hp = 0.6f;
        player.HpBronik = 0.3f;
        player.HpBonus = 2;
        Zombe.Point = 7;
        Engine.Frame();
        Assert.Equal("75", player.TextMoney.text);
        Assert.Equal("7", player.PointText.text);
        Assert.Equal("2", player.UITextHpBonus.text);
        Assert.Equal(0.6f, player.HpPerson.fillAmount);
        Assert.Equal(0.3f, player.HpBronikUI.fillAmount);

        // A press at (300, 0) moves the player about 2 units along +x in a second and turns it to
        // face +x; the camera follows in x and keeps y at 5.
        player.CN.OnPointerDown(new PointerEventData { position = new Vector2(300, 0) });
        Engine.Run(1);
        Assert.InRange(player.transform.position.x, 1.9f, 2.1f);
        Assert.Equal(0f, player.transform.position.y);
        Assert.True(Vector3.Angle(player.transform.forward, Vector3.right) < 1);
        Assert.True(anim.GetBool("Run"));
        Assert.False(anim.GetBool("Run_Sword"));
        Assert.InRange(camera.transform.position.x, 1, 2);
        Assert.Equal(5f, camera.transform.position.y, 3);

        player.CN.OnPointerUp(new PointerEventData());
        Engine.Frame();
        Vector3 stopped = player.transform.position;
        Engine.Run(0.5f);
        Assert.Equal(stopped, player.transform.position);
        Assert.False(anim.GetBool("Run"));

        GoGame.Go = 1;
        player.CN.OnPointerDown(new PointerEventData { position = new Vector2(0, 50) });
        Engine.Run(1);
        // A press at (0, 50) gives about 1 unit along +z in a second.
        Assert.InRange(player.transform.position.z - stopped.z, 0.95f, 1.05f);
        Assert.True(anim.GetBool("Run_Sword") && !anim.GetBool("Run"));
        player.CN.OnPointerUp(new PointerEventData());
        Engine.Frame();
        Assert.False(anim.GetBool("Run_Sword"));

        Input.Hold(KeyCode.Space);
        Engine.Run(0.2f);
        // Holding Space lifts the player to about y 1 within 0.2 s, and it is back at y 0 by 0.7
        // s.
        Assert.InRange(player.transform.position.y, 0.9f, 1.1f);
        Engine.Run(0.5f);
        Assert.Equal(0f, player.transform.position.y);
    }
}

public class PlayerActionTests
{
    static readonly PointerEventData Touch = new PointerEventData();

    [Fact]
    public void J2_ActionButtonsSetAndClearAnimatorFlags_JumpLiftsPlayer()
    {
        Engine.Reset();
        var player = Make.Player();
        Engine.Set(player, "_jumpHeight", 1.5f);
        var buttons = Make.Obj("Buttons");
        var attack = buttons.With<AttackAnim>("controll", player);
        var jump = buttons.With<JumpAnim>("controll", player);
        var roll = buttons.With<Roll>("controll", player);
        Engine.Frame();
        var anim = player.PlAnimator;

        var flags = new[] { "Attack", "Jump", "Rollover" };
        var presses = new MonoBehaviour[] { attack, jump, roll };
        // Each button's press sets only its own flag, and its release clears all three.
        for (int i = 0; i < presses.Length; i++)
        {
            ((IPointerDownHandler)presses[i]).OnPointerDown(Touch);
            Assert.Equal(System.Array.ConvertAll(flags, f => f == flags[i]), System.Array.ConvertAll(flags, anim.GetBool));
            ((IPointerUpHandler)presses[i]).OnPointerUp(Touch);
            Assert.DoesNotContain(flags, anim.GetBool);
        }

        // Jump moves the player straight to _jumpHeight, 1.5, without running a frame.
        player.Jump();
        Assert.Equal(1.5f, player.transform.position.y, 3);
    }

    /// <summary>
    /// With ChoiceLvl.IdDamage 2, a Damage hit takes 0.6 from armour (to 0.4, then -0.2) while Hp
    /// stays 1; the third hit takes 0.9 from Hp instead (1 to 0.1). A DamageBoss hit takes another
    /// 1 from armour, to -1.2, and kills.
    /// </summary>
    [Fact]
    public void J5_HitsTakeArmourThenHp_DeathLeavesRagdoll()
    {
        Engine.Reset();
        ChoiceLvl.IdDamage = 2;
        Controll.Cam = true;
        var player = Make.Player();
        var g = player.gameObject;
        var damage = g.With<Damage>("controll", player);
        g.With<DamgeBronick>("controll", player, "damage", damage);
        g.With<BossDamage>("controll", player);
        Engine.Frame();
        // Set after the frame so the death's clearing of Zombe._player can be seen.
        Zombe._player = player.transform;

        Make.Strike(Vector3.zero, "Damage");
        Assert.Equal(0.4f, player.HpBronik, 3);
        Make.Strike(Vector3.zero, "Damage");
        Assert.Equal(-0.2f, player.HpBronik, 3);
        Assert.Equal(1f, player.Hp);
        Make.Strike(Vector3.zero, "Damage");
        Assert.Equal(0.1f, player.Hp, 3);

        Make.Strike(Vector3.zero, "DamageBoss");
        Assert.Equal(-1.2f, player.HpBronik, 3);
        // Death deactivates the player, clears Controll.Cam and Zombe._player, and leaves a
        // Ragdoll clone.
        Assert.False(g.activeSelf);
        Assert.False(Controll.Cam);
        Assert.Null(Zombe._player);
        Assert.NotNull(GameObject.Find("Ragdoll(Clone)"));
    }

    [Fact]
    public void J6_PickupAddsBonus_SelectionHpSpendsItUpToOne()
    {
        Engine.Reset();
        var player = Make.Player();
        var pickup = Make.Obj("Bonus", 0, 0, 1);
        pickup.Box();
        pickup.With<PointHpBonus>("textHp", Make.Ui<UnityEngine.UI.Text>());
        var button = Make.Obj("Hp button").With<PointHpBonus>("textHp", Make.Ui<UnityEngine.UI.Text>());
        Engine.Frame();

        // Without a bonus, SelectionHp changes nothing, whether Hp is 1 or 0.9.
        button.SelectionHp();
        Assert.Equal(1f, player.Hp);
        player.Hp = 0.9f;
        button.SelectionHp();
        Assert.Equal(0.9f, player.Hp);

        // Walking forward for half a second reaches the pickup at z 1, which is destroyed and adds
        // one bonus.
        player.CN.OnPointerDown(new PointerEventData { position = new Vector2(0, 100) });
        Engine.Run(0.5f);
        Assert.Equal(1, player.HpBonus);
        Assert.Null(GameObject.Find("Bonus"));

        // Spending the bonus from Hp 0.9 caps Hp at 1, seen after a frame.
        button.SelectionHp();
        Engine.Frame();
        Assert.Equal(0, player.HpBonus);
        Assert.Equal(1f, player.Hp);
    }

    /// <summary>
    /// Look_Aim turns the player only to a Zomb within _radius 3: one at x 5 leaves it facing +z,
    /// one at x -2 turns it to -x. LookAt_newTrigger turns it toward a Zomb inside its box at x 10
    /// and forgets it when the Zomb leaves.
    /// </summary>
    [Fact]
    public void J7_AimTurnsPlayerToZombInRadiusOrInTrigger()
    {
        Engine.Reset();
        var player = Make.Player();
        player.player = player.gameObject;
        var zomb = Make.Obj("Zomb", 5, 0, 0, "Zomb");
        var look = Make.Obj("Aim").With<Look_Aim>("_radius", 3f);
        Engine.Frame();
        Assert.True(Vector3.Angle(player.transform.forward, Vector3.forward) < 1);

        zomb.transform.position = new Vector3(-2, 0, 0);
        Engine.Frame();
        Assert.True(Vector3.Angle(player.transform.forward, Vector3.left) < 1);
        Object.Destroy(zomb);
        Engine.Frame();
        // Called directly once the Zomb is destroyed, so the fact fails if Update throws with no
        // target.
        look.Update();

        Engine.Reset();
        player = Make.Player();
        player.player = player.gameObject;
        var area = Make.Obj("Aim area", 10);
        area.Box(4);
        var aim = area.With<LookAt_newTrigger>("controll", player);
        // This Zomb at z 30 never enters the area, so the turn to +x comes from the one moved to x
        // 10.
        Make.Obj("Zomb", 0, 0, 30, "Zomb");
        zomb = Make.Obj("Zomb", 50, 0, 0, "Zomb");
        zomb.AddComponent<CharacterController>();
        Engine.Frame();
        zomb.transform.position = new Vector3(10, 0, 0);
        Engine.Run(0.1f);
        Assert.True(Vector3.Angle(player.transform.forward, Vector3.right) < 1);

        zomb.transform.position = new Vector3(50, 0, 0);
        Engine.Frame();
        Assert.Null(aim.GetType().GetField("_zomb", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(aim));
    }

    /// <summary>
    /// Pausing holds the player still and shows the panel; LoadGG hides the panel and lets the held
    /// press move the player more than 0.5 further.
    /// </summary>
    [Fact]
    public void J8_PauseFreezesLevel_ResumeAndMenuExits()
    {
        Engine.Reset();
        var player = Make.Player();
        var panel = Make.Obj("Pause panel");
        panel.SetActive(false);
        var pause = Make.Obj("Pause").With<Pause>("controll", player, "PanelPause", panel);
        player.CN.OnPointerDown(new PointerEventData { position = new Vector2(0, 100) });
        Engine.Run(0.5f);

        pause.PauseGG();
        Vector3 at = player.transform.position;
        Engine.Run(0.5f);
        Assert.True(panel.activeSelf);
        Assert.Equal(at, player.transform.position);

        pause.LoadGG();
        Engine.Run(0.5f);
        Assert.False(panel.activeSelf);
        Assert.True(player.transform.position.z > at.z + 0.5f);

        var exits = new (System.Func<GameObject, System.Action> leave, bool resumes)[] {
            (g => g.With<Pause>("controll", g.GetComponent<Controll>(), "PanelPause", Make.Obj("Panel")).ExitGameMenu, true),
            (g => g.AddComponent<Exit_TO_menu>().Menu, false), (g => g.AddComponent<OverGG>().OverGame, false) };
        // Each exit is tried from scene 3 with time stopped; it must load scene 0 and remove the
        // player, and only Pause.ExitGameMenu also sets timeScale back to 1.
        foreach (var (exit, resumes) in exits)
        {
            SceneManager.LoadScene(3);
            Engine.Frame();
            var leave = exit(Make.Player().gameObject);
            Engine.Frame();
            Time.timeScale = 0;
            leave();
            Engine.Frame();
            Assert.Equal(0, Engine.Scene);
            Assert.Null(GameObject.Find("Robot Kyle"));
            if (resumes) Assert.Equal(1f, Time.timeScale);
        }
    }
}
