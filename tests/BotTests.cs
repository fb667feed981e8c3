/*
 * Runs the bot and boss scripts through whole fights in the simulated engine. Each fact resets
 * Engine, then by hand the statics the scripts share (Spawned.At, Zombe.Point, kill counters,
 * TrueWeapon.Id, Odet.Id, GoGame.Go, money). It wires private fields by name through With,
 * advances time with Engine.Run or Engine.Frame, and hits with Make.Strike. The asserted health
 * values fix the damage each weapon id deals.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class BotTests
{
    /// <summary>
    /// Walker adds the NavMeshAgent and Animator that the facts wire into the bot scripts and later
    /// read back.
    /// </summary>
    static GameObject Body(string name, float x, float z, string tag = "Untagged")
    {
        return Make.Obj(name, x, 0, z, tag).Walker();
    }

    /// <summary>
    /// maxValue is set to the fact's starting health, because the bar's value is read back as
    /// health.
    /// </summary>
    static Slider Bar(float max)
    {
        var bar = Make.Ui<Slider>();
        bar.maxValue = max;
        return bar;
    }

    /// <summary>
    /// Ten bots spawn over three points, chase the player at the origin, die to one strike and open
    /// the next choice panel; each choice then starts another wave or pays a reward.
    /// </summary>
    [Fact]
    public void J13_BotWavesChaseDieAndOpenTheChoice()
    {
        Engine.Reset();
        UnityEngine.Random.InitState(1);
        Spawned.At.Clear();
        Zombe.Point = 0;
        // Money starts at 100: LoadGame3 brings it to 5100, so it pays 5000, and clearing that
        // wave brings 6100, so the wave pays 1000.
        PlayerPrefs.SetInt("Money", 100);
        Make.Obj("Robot Kyle", tag: "Player");
        var bot = Engine.Prefab("Bot").Walker();
        bot.AddComponent<Spawned>();
        // The spawner clones this prefab, so live bots are named Bot(Clone); With returns the
        // component, which DamageZombe receives as version.
        var version = bot.With<BotTwoVersion>("_navMesh", bot.GetComponent<NavMeshAgent>(), "_Ragdoll", Engine.Prefab("Ragdoll"));
        bot.With<DamageZombe>("version", version);
        var choice = Make.Objs(3, false);
        var points = new[] { Make.Obj("A", 0, 0, 8), Make.Obj("B", 3, 0, 8), Make.Obj("C", -3, 0, 8) };
        var spawner = Make.Obj("Spawner").With<SpawnBotTwo>("SpawnObject", bot, "choice", choice, "_transf", points);
        var levels = Make.Obj("Choice").With<ChoiceLvl>("botTwo", spawner);

        Engine.Run(0.5f);
        Assert.Equal(10, Spawned.Count);
        Assert.Equal(10, SpawnBotTwo.PointBot);
        // Every point was used, so the ten spawns are spread over A, B and C.
        Assert.All(points, p => Assert.Contains(p.transform.position, Spawned.At));
        Engine.Run(3);
        var first = GameObject.Find("Bot(Clone)");
        // The bot stops 1.3 to 1.4 from the player at the origin, within attack reach.
        Assert.InRange(first.transform.position.magnitude, 1.3f, 1.4f);
        Assert.True(first.GetComponent<Animator>().GetBool("Attack"));

        // One strike kills the whole wave: Zombe.Point goes from 0 to 10, PointBot from 10 to 0,
        // and choice[0] shows.
        Make.Strike(Vector3.zero, "DamageZombe", 12);
        Assert.True(first == null);
        Assert.Equal(10, Zombe.Point);
        Assert.Equal(0, SpawnBotTwo.PointBot);
        Assert.True(choice[0].activeSelf);

        // LoadGame1 hides choice[0] and starts a second wave; once it falls the count is 20 and
        // choice[1] shows.
        levels.LoadGame1();
        Assert.False(choice[0].activeSelf);
        Engine.Run(3);
        Make.Strike(Vector3.zero, "DamageZombe", 12);
        Assert.Equal(20, Spawned.Count);
        Assert.True(choice[1].activeSelf);

        levels.LoadGame3();
        Assert.Equal(5100, PlayerPrefs.GetInt("Money"));
        Engine.Run(3);
        Make.Strike(Vector3.zero, "DamageZombe", 12);
        Assert.Equal(6100, PlayerPrefs.GetInt("Money"));
        Engine.Run(0.5f);
        // Twenty more clones than after the second wave.
        Assert.Equal(40, Spawned.Count);

        // Each choice is paid from a balance of 1, so the assertion isolates its reward: 500, 1000
        // and 5000.
        foreach (var (pay, money) in new (System.Action, int)[] { (levels.ChoiceOne, 500), (levels.ChoiceTwo, 1000), (levels.ChoiceThree, 5000) })
        {
            PlayerPrefs.SetInt("Money", 1);
            pay();
            Assert.Equal(1 + money, PlayerPrefs.GetInt("Money"));
        }
        Engine.Frame();
        Assert.Null(GameObject.Find("Spawner"));
    }

    /// <summary>
    /// With TrueWeapon.Id 1 a hit takes 0.9 from the strong bot (1 to 0.1, then dead) and 0.4 from
    /// the weak one (1 to 0.6 to 0.2, dead on the third); only the strong one's death counts in
    /// Bot_FoLvl.Point_Kl.
    /// </summary>
    [Fact]
    public void J14_DoorBotsDieByTheirTables_TwoKillsOpenTheDoorAndSpawnTwo()
    {
        Engine.Reset();
        UnityEngine.Random.InitState(21);
        Spawned.At.Clear();
        Work_Point_Bot.Point_Kill = 0;
        Bot_FoLvl.Point_Kl = 0;
        TrueWeapon.Id = 1;
        Make.Obj("Robot Kyle", tag: "Player");
        var strong = Body("Bot", 0, 5);
        var strongBar = Bar(1);
        strong.With<Bot_FoLvl>("slider_Hp", strongBar, "animator_Bot", strong.GetComponent<Animator>(), "_Hp", 1f, "Ragdoll", Engine.Prefab("Ragdoll"));
        var weak = Body("Bot1", 5, 0);
        var weakBar = Bar(1);
        weak.With<Bot_FoLvl1>("slider_Hp", weakBar, "animator_Bot", weak.GetComponent<Animator>(), "_Hp", 1f, "Ragdoll", Engine.Prefab("Ragdoll"));
        var more = Engine.Prefab("More");
        more.AddComponent<Spawned>();
        var spots = new[] { Make.Obj("P", 30).transform, Make.Obj("Q", 40).transform };
        var work = Make.Obj("Work").With<Spawn_BotThis_Work>("_Bot", more, "_Object3D", spots);
        var platform = Make.Obj("Platform");
        platform.SetActive(false);
        var door = Make.Obj("Door", 72.5f).With<Up_Door>("_speed", 2f, "Platform_time", platform, "_Work", work);

        Engine.Run(2);
        // From z 5 the strong bot stops about 1.05 from the player, attacks and has its
        // NavMeshAgent disabled.
        Assert.InRange(strong.transform.position.magnitude, 1.0f, 1.1f);
        Assert.True(strong.GetComponent<Animator>().GetBool("Attack"));
        Assert.False(strong.GetComponent<NavMeshAgent>().enabled);

        Make.Strike(strong.transform.position, "DamageZombe");
        Make.Strike(weak.transform.position, "DamageZombe");
        Assert.Equal(0.1f, strongBar.value, 3);
        Assert.Equal(0.6f, weakBar.value, 3);
        Make.Strike(strong.transform.position, "DamageZombe");
        Assert.True(strong == null);
        Assert.Equal(1, Work_Point_Bot.Point_Kill);
        Assert.Equal(1, Bot_FoLvl.Point_Kl);
        Make.Strike(weak.transform.position, "DamageZombe");
        Assert.True(weak != null);
        Make.Strike(weak.transform.position, "DamageZombe");
        Assert.True(weak == null);
        Assert.Equal(1, Bot_FoLvl.Point_Kl);

        float top = 0;
        bool shown = false;
        // Records the door's highest x and whether the platform was active while the door stood
        // above 72.5.
        for (int i = 0; i < 120; i++)
        {
            Engine.Frame();
            top = System.Math.Max(top, door.transform.position.x);
            shown |= platform.activeSelf && door.transform.position.x > 72.5f;
        }
        Assert.True(shown);
        // The door peaks about 1.5 above 72.5 and ends near 72.2, slightly below its start;
        // Point_Kill is back to 0 and one clone stands at each spot.
        Assert.InRange(top, 73.95f, 74.05f);
        Assert.InRange(door.transform.position.x, 72.15f, 72.22f);
        Assert.Equal(0, Work_Point_Bot.Point_Kill);
        Assert.False(platform.activeSelf);
        Assert.Equal(2, Spawned.Count);
        Assert.All(spots, p => Assert.Contains(p.position, Spawned.At));
    }

    /// <summary>
    /// TrueWeapon.Id 6 takes 4 from the boss's 5 health, so the second strike kills it, sets Kill,
    /// shows Choice and leaves the body still.
    /// </summary>
    [Fact]
    public void J15_BossFoLvlChasesAttacksAndDies()
    {
        Engine.Reset();
        UnityEngine.Random.InitState(1);
        TrueWeapon.Id = 6;
        var player = Make.Obj("Robot Kyle", tag: "Player");
        var boss = Body("Boss", 0, 6);
        var bar = Bar(5);
        var panel = Make.Obj("Choice");
        panel.SetActive(false);
        boss.With<BossFoLvl>("_agent_Bos", boss.GetComponent<NavMeshAgent>(), "player", player.transform, "slider", bar, "_hp", 5f,
            "animator_boss", boss.GetComponent<Animator>(), "Choice", panel);
        var anim = boss.GetComponent<Animator>();

        Engine.Run(2);
        Assert.InRange(boss.transform.position.z, 1.0f, 1.1f);
        Assert.True(anim.GetBool("Attack"));
        // At z -0.7 the player is about 1.75 away and Attack stays set; at z -3, about 4 away, it
        // clears and the boss follows to below z 0.9.
        player.transform.position = new Vector3(0, 0, -0.7f);
        Engine.Run(0.2f);
        Assert.True(anim.GetBool("Attack"));
        player.transform.position = new Vector3(0, 0, -3);
        Engine.Run(0.2f);
        Assert.False(anim.GetBool("Attack"));
        Assert.True(boss.transform.position.z < 0.9f);

        Make.Strike(boss.transform.position, "DamageZombe");
        Assert.Equal(1f, bar.value, 3);
        Make.Strike(boss.transform.position, "DamageZombe");
        Assert.True(anim.GetBool("Kill"));
        Assert.True(panel.activeSelf);
        Vector3 at = boss.transform.position;
        Engine.Run(0.5f);
        Assert.Equal(at, boss.transform.position);
        // The kill writes 22 to One_Mehanic and leaves the other three keys at 0.
        Assert.Equal(new[] { 22, 0, 0, 0 }, System.Array.ConvertAll(new[] { "One_Mehanic", "Two_Mehanic", "Three_Mehanic", "four_Mehanic" }, PlayerPrefs.GetInt));
    }

    /// <summary>
    /// DamageZombe with TrueWeapon.Id 3 takes 1 (5 to 4), DamageZombieBullet with Odet.Id 2 takes
    /// 0.5 (to 3.5), and Id 6 kills from 3.5, leaving a Ragdoll clone.
    /// </summary>
    [Fact]
    public void J16_LogicBotBossAttacksByDistanceAndDiesToBothDamageTables()
    {
        Engine.Reset();
        TrueWeapon.Id = 3;
        Odet.Id = 2;
        GoGame.Go = 2;
        var controll = Make.Player();
        var player = controll.gameObject;
        var bossDamage = player.With<BossDamage>("controll", controll);
        var boss = Body("Boss", 0, 6);
        var bar = Bar(5);
        var logic = boss.With<Logic_BotBoss>("Player", player.transform, "slider", bar, "boss", bossDamage,
            "Ragdoll", Engine.Prefab("Ragdoll"), "controll", controll);
        var anim = boss.GetComponent<Animator>();

        Engine.Run(2.5f);
        Assert.True(boss.transform.position.z < 1.1f);
        Assert.True(anim.GetBool("AttackArm"));
        Assert.Equal(0, bossDamage.idDamge);
        // At 1.25 in front of the boss, AttackJump replaces AttackArm and idDamge goes from 0 to
        // 1.
        player.transform.position = new Vector3(0, 0, boss.transform.position.z - 1.25f);
        Engine.Run(0.1f);
        Assert.True(anim.GetBool("AttackJump") && !anim.GetBool("AttackArm"));
        Assert.Equal(1, bossDamage.idDamge);

        Make.Strike(boss.transform.position, "DamageZombe");
        Assert.Equal(4f, logic.hp, 3);
        Make.Strike(boss.transform.position, "DamageZombieBullet");
        Assert.Equal(3.5f, logic.hp, 3);
        Assert.Equal(3.5f, bar.value, 3);
        TrueWeapon.Id = 6;
        Make.Strike(boss.transform.position, "DamageZombe");
        Assert.True(boss == null);
        Assert.NotNull(GameObject.Find("Ragdoll(Clone)"));
    }

    /// <summary>
    /// The robot runs from z 10 at about 3 units per second, stops near z 3.45 and fires shells at
    /// the player; the second part checks that rounds fly along the aim and that the ray hits the
    /// wall.
    /// </summary>
    [Fact]
    public void J17_RobotBossStopsAndFires_BulletsFlyAlongTheAim()
    {
        Engine.Reset();
        Odet.Id = 3;
        GoGame.Go = 1;
        Spawned.At.Clear();
        var player = Make.Obj("Robot Kyle", tag: "Player");
        var damage = player.AddComponent<Damage>();
        var camera = Make.Obj("Main Camera", 0, 5, -10, "MainCamera");
        var shell = Engine.Prefab("Shell");
        shell.AddComponent<Rigidbody>();
        shell.AddComponent<Spawned>();
        var robot = Body("Robot", 0, 10, "ZombeRobot");
        var bar = Bar(3);
        var panel = Make.Obj("Game panel");
        panel.SetActive(false);
        robot.With<BossZombeRobot>("animatorBossZombe", robot.GetComponent<Animator>(), "hp_Person", 3f, "slider_boss", bar,
            "PointShot", robot.transform, "Bullet", shell.transform, "damage", damage, "gamePanel", panel, "speedfl", 1f);
        var anim = robot.GetComponent<Animator>();

        Engine.Frame();
        // The first frame alone moves GoGame.Go from 1 to 2 and sets BossDamge to 1.
        Assert.Equal(2, GoGame.Go);
        Assert.Equal(1, damage.BossDamge);
        Engine.Run(1);
        Assert.True(anim.GetBool("Run"));
        Assert.InRange(robot.transform.position.z, 6.9f, 7.1f);
        Engine.Run(1.5f);
        float stop = robot.transform.position.z;
        Assert.InRange(stop, 3.4f, 3.5f);
        Assert.True(anim.GetBool("Attack"));
        Assert.Equal(1, Spawned.Count);
        // The next shell comes more than 1.9 s and at most 2.3 s after the first was seen, while
        // the robot stands still.
        Engine.Run(1.9f);
        Assert.Equal(1, Spawned.Count);
        Engine.Run(0.4f);
        Assert.Equal(2, Spawned.Count);
        Assert.Equal(stop, robot.transform.position.z);
        // The shell moves toward -z faster than 99 per second, and the bar faces the camera within
        // 1 degree.
        Assert.True(GameObject.Find("Shell(Clone)").GetComponent<Rigidbody>().velocity.z < -99);
        Assert.True(Vector3.Angle(bar.transform.forward, camera.transform.position - bar.transform.position) < 1);

        Make.Strike(robot.transform.position, "DamageZombe");
        // Each strike takes 1.4: 3 to 1.6 to 0.2, and the third kills, setting Kill and showing
        // the panel.
        Assert.Equal(1.6f, bar.value, 3);
        Make.Strike(robot.transform.position, "DamageZombe");
        Make.Strike(robot.transform.position, "DamageZombe");
        Assert.True(anim.GetBool("Kill") && panel.activeSelf);

        Engine.Reset();
        Spawned.At.Clear();
        var aim = Make.Obj("Aim");
        // A 90 degree yaw points the aim along +x, at the wall at x 10, inside the 50 unit ray.
        aim.transform.rotation = Quaternion.Euler(0, 90, 0);
        var look = Make.Obj("PointShot").With<HitLook_BotRobot>("Point_LookWeapon", aim.transform, "LengthHit", 50f);
        Make.Obj("Wall", 10).Box(2, false);
        var round = Engine.Prefab("Round");
        round.AddComponent<Rigidbody>();
        round.AddComponent<MoveBullet>();
        round.AddComponent<Spawned>();
        var gun = Make.Obj("Gun").With<Shoting>("Point_Spawn", aim.transform, "Bull", round.transform);
        // ShotRobot(0.5f) on each of 90 frames gives three rounds, each moving at 100 along +x.
        for (int i = 0; i < 90; i++) { gun.ShotRobot(0.5f); Engine.Frame(); }
        Assert.Equal(3, Spawned.Count);
        Assert.True((GameObject.Find("Round(Clone)").GetComponent<Rigidbody>().velocity - new Vector3(100, 0, 0)).magnitude < 0.01f);
        Assert.Equal("Wall", ((RaycastHit)Read.Field(look, "raycast")).collider.name);
    }
}
