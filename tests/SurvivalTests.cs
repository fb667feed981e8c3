/*
 * Zombie AI, spawners, kill milestones, rewards and money labels are checked. Zombe.Point serves
 * as the shared kill count read by spawners, spawn limits and milestone panels. Zombies are built
 * as prefabs and then instantiated, and their deaths lower the static counter of the matching
 * spawner. Spawned objects are tallied through the Spawned component and its At list.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class SurvivalTests
{
    /// <summary>
    /// The prefab gets the zombie script with its animator, ragdoll prefab and Hp. The damage
    /// component is linked to it through the given field name. The clone is placed at z = 10, ahead
    /// of the player at the origin.
    /// </summary>
    static GameObject Zombie(Type zombe, Type damage, string link, int hp)
    {
        var prefab = Engine.Prefab("Zombie").Walker();
        var anim = prefab.GetComponent<Animator>();
        var z = prefab.With(zombe, "_animZombe", anim, "Ragdoll", Engine.Prefab("Ragdoll"), "Hp", hp);
        prefab.With(damage, link, z);
        return UnityEngine.Object.Instantiate(prefab, new Vector3(0, 0, 10), Quaternion.identity);
    }

    /// <summary>
    /// The bullet starts at x = 5, level with the target, and moves at -30 on x. After 0.4 s it is
    /// near x = 5 - 12 = -7, so it crosses the target once before it is destroyed.
    /// </summary>
    static void Shoot(GameObject target)
    {
        var bullet = Make.Obj("Bullet", 5, 0, target.transform.position.z, "DamageZombe");
        bullet.Box(0.5f);
        bullet.AddComponent<Rigidbody>().velocity = new Vector3(-30, 0, 0);
        Engine.Run(0.4f);
        UnityEngine.Object.Destroy(bullet);
    }

    [Fact]
    public void J9_ZombieChasesAttacksAndDiesToBullets()
    {
        // Each variant holds the zombie type, its damage component and link field, the distance at
        // which it stops to attack, and accessors for the spawner counter that its death lowers.
        var variants = new (Type zombe, Type damage, string link, float range, Func<int> count, Action<int> set)[]
        {
            (typeof(Zombe), typeof(DamegeZombe), "zombe", 1.1f, () => NewTestSpawnZombie._pointSpawn, n => NewTestSpawnZombie._pointSpawn = n),
            (typeof(Zombe), typeof(DamegeZombee), "zombe", 1.1f, () => NewTestSpawnZombie._pointSpawn, n => NewTestSpawnZombie._pointSpawn = n),
            (typeof(Zombe), typeof(DamegeZombeeу), "zombe", 1.1f, () => NewTestSpawnZombie._pointSpawn, n => NewTestSpawnZombie._pointSpawn = n),
            (typeof(Zombe1), typeof(DamegeZombe1), "zomb1", 1.3f, () => NewTestSpawnZombie1._pointSpawn1, n => NewTestSpawnZombie1._pointSpawn1 = n),
            (typeof(Zombe2), typeof(DamegeZombe2), "zombe2", 1.3f, () => NewTestSpawnZombie2._pointSpawn1, n => NewTestSpawnZombie2._pointSpawn1 = n),
            (typeof(Zombe3), typeof(DamegeZombe3), "zombe3", 1.3f, () => NewTestSpawnZombie3._pointSpawn1, n => NewTestSpawnZombie3._pointSpawn1 = n),
            (typeof(Zombe4), typeof(DamegeZombe4), "zombe4", 1.3f, () => NewTestSpawnZombie4._pointSpawn1, n => NewTestSpawnZombie4._pointSpawn1 = n),
        };
        foreach (var v in variants)
        {
            Engine.Reset();
            Controll.Cam = true;
            // With StartMoneyGame true, the kill below leaves Money at 10. After it is set false
            // in the last section, a kill adds 1.
            GameMoneyAndGameChoice.StartMoneyGame = true;
            Zombe.Point = 0;
            v.set(5);
            PlayerPrefs.SetInt("Money", 10);
            Make.Obj("Robot Kyle", tag: "Player");
            var zombie = Zombie(v.zombe, v.damage, v.link, 200);
            var z = zombie.GetComponent<MonoBehaviour>();
            // The zombie has not moved after 0.15 s. By 0.65 s it is between z 7 and 9.5 and
            // running.
            Engine.Run(0.15f);
            Assert.Equal(10f, zombie.transform.position.z);
            Engine.Run(0.5f);
            Assert.InRange(zombie.transform.position.z, 7, 9.5f);
            Assert.True(zombie.GetComponent<Animator>().GetBool("Run1"));

            // Three seconds later it stands within 0.07 of its attack range from the player,
            // attacking, and holds that spot for another 0.5 s.
            Engine.Run(3);
            float dist = zombie.transform.position.z;
            Assert.InRange(dist, v.range - 0.07f, v.range);
            Assert.True(zombie.GetComponent<Animator>().GetBool("AttackFt"));
            Engine.Run(0.5f);
            Assert.Equal(dist, zombie.transform.position.z);

            // The "Damage" tag does not hurt zombies.
            Make.Strike(zombie.transform.position, "Damage");
            Assert.Equal(200, (int)Read.Field(z, "Hp"));
            // Each bullet takes 100: 200 becomes 100 after the first, and the second kills. The
            // death adds 1 kill, lowers the spawner counter from 5 to 4 and leaves a ragdoll
            // clone.
            Shoot(zombie);
            Assert.Equal(100, (int)Read.Field(z, "Hp"));
            Shoot(zombie);
            Assert.True(zombie == null);
            Assert.Equal(1, Zombe.Point);
            Assert.Equal(4, v.count());
            Assert.Equal(10, PlayerPrefs.GetInt("Money"));
            Assert.NotNull(GameObject.Find("Ragdoll(Clone)"));
        }

        Engine.Reset();
        PlayerPrefs.SetInt("Money", 10);
        Make.Obj("Robot Kyle", tag: "Player");
        var last = Zombie(typeof(Zombe), typeof(DamegeZombe), "zombe", 100);
        var zombe = last.GetComponent<Zombe>();
        Engine.Frame();
        // UpWokZombie leaves Hp at 100 while StartMoneyGame is true, and raises it to 550 once it
        // is false.
        zombe.UpWokZombie();
        Assert.Equal(100, zombe.Hp);
        GameMoneyAndGameChoice.StartMoneyGame = false;
        zombe.UpWokZombie();
        Assert.Equal(550, zombe.Hp);
        // Six "DamageZombe" strikes are enough to go through 550 Hp.
        for (int i = 0; i < 6; i++) Make.Strike(last.transform.position, "DamageZombe");
        Assert.True(last == null);
        Assert.Equal(11, PlayerPrefs.GetInt("Money"));
    }

    [Fact]
    public void J10_SpawnersHoldAtTheirLimitAndResume()
    {
        // A fixed seed makes the random spawn-point picks repeatable, so the check that every
        // point was used is stable.
        UnityEngine.Random.InitState(19);
        // Each row holds a spawner type, its counter accessors, the count at which it stops
        // spawning, and the count it must fall to before it spawns again.
        var spawners = new (Type type, Func<int> count, Action<int> set, int full, int resume)[]
        {
            (typeof(NewTestSpawnZombie), () => NewTestSpawnZombie._pointSpawn, n => NewTestSpawnZombie._pointSpawn = n, 5, 4),
            (typeof(NewTestSpawnZombie1), () => NewTestSpawnZombie1._pointSpawn1, n => NewTestSpawnZombie1._pointSpawn1 = n, 3, 1),
            (typeof(NewTestSpawnZombie2), () => NewTestSpawnZombie2._pointSpawn1, n => NewTestSpawnZombie2._pointSpawn1 = n, 3, 1),
            (typeof(NewTestSpawnZombiee), () => NewTestSpawnZombiee._pointSpawn, n => NewTestSpawnZombiee._pointSpawn = n, 3, 1),
            (typeof(NewTestSpawnZombie3), () => NewTestSpawnZombie3._pointSpawn1, n => NewTestSpawnZombie3._pointSpawn1 = n, 3, 2),
            (typeof(NewTestSpawnZombie4), () => NewTestSpawnZombie4._pointSpawn1, n => NewTestSpawnZombie4._pointSpawn1 = n, 3, 2),
        };
        foreach (var s in spawners)
        {
            Engine.Reset();
            Spawned.At.Clear();
            var bot = Engine.Prefab("Bot");
            bot.AddComponent<Spawned>();
            var points = new[] { Make.Obj("A", 1), Make.Obj("B", 2), Make.Obj("C", 3) };
            Make.Obj("Spawner").With(s.type, "_bot", bot, "_object", points);
            // Within 0.5 s each spawner fills up to its limit.
            Engine.Run(0.5f);
            Assert.Equal(s.full, Spawned.Count);
            Assert.Equal(s.full, s.count());

            // One above the resume count, nothing spawns. At the resume count it refills to full,
            // adding full - resume more. For example, spawner 1: 3 + (3 - 1) = 5 = 2 * 3 - 1.
            s.set(s.resume + 1);
            Engine.Frame();
            Assert.Equal(s.full, Spawned.Count);
            s.set(s.resume);
            Engine.Run(0.5f);
            Assert.Equal(s.full, s.count());
            Assert.Equal(2 * s.full - s.resume, Spawned.Count);
            Assert.All(points, p => Assert.Contains(p.transform.position, Spawned.At));
        }

        // Zombe4's kills lower spawner 4's count, and the spawner refills.
        Engine.Reset();
        Spawned.At.Clear();
        Controll.Cam = true;
        Zombe.Point = 0;
        // The player is placed far off so the zombies stay where they spawn.
        Make.Obj("Robot Kyle", 0, 0, -20, "Player");
        var walker = Engine.Prefab("Zombie").Walker();
        walker.AddComponent<Spawned>();
        var zombe4 = walker.With<Zombe4>("_animZombe", walker.GetComponent<Animator>(), "Ragdoll", Engine.Prefab("Ragdoll"));
        walker.With<DamegeZombe4>("zombe4", zombe4);
        Make.Obj("Spawner 4").With<NewTestSpawnZombie4>("_bot", walker, "_object", new[] { Make.Obj("D") });
        Engine.Run(0.1f);
        // All three zombies spawned at D, at the origin, so one strike kills them all. Point
        // reaches 3, and the spawner refills its three for a total of 6.
        Make.Strike(Vector3.zero, "DamageZombe");
        Assert.Equal(3, Zombe.Point);
        Engine.Run(0.1f);
        Assert.Equal(3, NewTestSpawnZombie4._pointSpawn1);
        Assert.Equal(6, Spawned.Count);

        SpawnZombeOnee.Point = 0;
        // In each fresh world the spawner waits about 4 s: nothing by 3.9 s and one spawn by 5.9
        // s.
        for (int visit = 1; visit <= 2; visit++)
        {
            Engine.Reset();
            Spawned.At.Clear();
            var one = Engine.Prefab("Zombie");
            one.AddComponent<Spawned>();
            Make.Obj("Spawner one").With<SpawnZombeOnee>("Zombe", one);
            Engine.Run(3.9f);
            Assert.Equal(0, Spawned.Count);
            Engine.Run(2);
            Assert.Equal(1, Spawned.Count);
        }
        // Resetting Point to 0 lets the existing spawner spawn once more within 0.5 s.
        SpawnZombeOnee.Point = 0;
        Engine.Run(0.5f);
        Assert.Equal(2, Spawned.Count);

        Engine.Reset();
        var gates = Make.Objs(5, false);
        Make.Obj("Limits").With<SpawnLimitsZompe>("Spawn", gates);
        // Each row pairs a kill count with how many gates should be open: 15 opens none, 16 one,
        // 56 two, 76 three, 91 four and 151 all five.
        foreach (var (kills, open) in new[] { (15, 0), (16, 1), (56, 2), (76, 3), (91, 4), (151, 5) })
        {
            Zombe.Point = kills;
            Engine.Frame();
            Assert.Equal(open, Array.FindAll(gates, g => g.activeSelf).Length);
        }
    }

    [Fact]
    public void J11_MilestonesPauseAndRewardsPay()
    {
        Engine.Reset();
        GameMoneyAndGameChoice.StartMoneyGame = true;
        var controll = Make.Obj("Player").AddComponent<Controll>();
        controll.gameObject.SetActive(false);
        var panels = Make.Objs(4, false);
        var choice = Make.Obj("Milestones").With<GameMoneyAndGameChoice>("PanelChoice", panels, "controll", controll);
        Zombe.Point = 49;
        Engine.Frame();
        Assert.False(panels[0].activeSelf);
        // 49 opens nothing. 50 opens panel 0 and pauses the game.
        Zombe.Point = 50;
        Engine.Frame();
        Assert.True(panels[0].activeSelf);
        Assert.Equal(0f, Time.timeScale);
        // NextGame closes the panel, resumes play, moves Point past the milestone to 51 and adds 1
        // to controll.KIllSum.
        choice.NextGame();
        Assert.False(panels[0].activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(51, Zombe.Point);
        Assert.Equal(1, controll.KIllSum);

        // 152 opens the final panel 3 while StartMoneyGame stays true, and NextGame clears both.
        Zombe.Point = 152;
        Engine.Frame();
        Assert.True(panels[3].activeSelf && GameMoneyAndGameChoice.StartMoneyGame);
        choice.NextGame();
        Assert.False(panels[3].activeSelf || GameMoneyAndGameChoice.StartMoneyGame);

        // Each reward pairs a method with the money it must add. Every payout must also destroy
        // its "Level" object by the next frame.
        var pays = new (Func<GameObject, Action> pay, int money)[] { (g => g.AddComponent<ChoiceMoney>().Translator, 500),
            (g => g.AddComponent<ChoiceMoney>().Translator1, 750), (g => g.AddComponent<ChoiceMoney>().Translato2, 1000),
            (g => g.AddComponent<for_lvl_Money>().Money, 15000), (g => g.AddComponent<OverMany>().MoneyExit, 100000) };
        foreach (var (pay, money) in pays)
        {
            PlayerPrefs.SetInt("Money", 7);
            pay(Make.Obj("Level"))();
            Engine.Frame();
            Assert.Equal(7 + money, PlayerPrefs.GetInt("Money"));
            Assert.Null(GameObject.Find("Level"));
        }
        // Together the rewards also leave 950 of each of these two materials.
        Assert.Equal(950, PlayerPrefs.GetInt("four_Mehanic"));
        Assert.Equal(950, PlayerPrefs.GetInt("Three_Mehanic"));
    }

    [Fact]
    public void J12_MoneyLabelsShowMoney()
    {
        Engine.Reset();
        PlayerPrefs.SetInt("Money", 420);
        // Controll._money differs from the stored 420, so the label must be reading PlayerPrefs.
        Controll._money = 5;
        Make.Player();
        var balance = Make.Obj("Balance").With<Balance>("text", Make.Ui<Text>());
        Engine.Frame();
        Assert.Equal("420", balance.text.text);

        PlayerPrefs.SetInt("Money", 430);
        var label = Make.Ui<Text>();
        Make.Obj("Label").With<TxtMany>("Many_text", label);
        Make.Obj("Log").AddComponent<mooney>();
        var log = new StringWriter();
        var stdout = Console.Out;
        // mooney writes money to the console. Output is captured in a StringWriter and restored in
        // finally so later tests still print normally.
        Console.SetOut(log);
        // Two frames give every label time to pick up the new 430.
        try { Engine.Run(2 * Engine.FrameTime); }
        finally { Console.SetOut(stdout); }
        Assert.Equal("430", label.text);
        Assert.Equal("430", balance.text.text);
        Assert.Contains("430", log.ToString());
    }
}
