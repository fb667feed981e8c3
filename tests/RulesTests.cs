/*
 * Each test resets the shared Engine world, builds objects with Make, and attaches components
 * whose named fields are filled by the name and value pairs passed to With. It then runs frames
 * and fires Make.Strike hits with a chosen tag, and checks health, pause state or PlayerPrefs.
 * Static selectors such as ChoiceLvl.IdDamage, TrueWeapon.Id, Odet.Id and Zombe.Point are assigned
 * directly before the frame or strike that reads them. Within a case the order is set, then frame,
 * then strike.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

/// <summary>The damage tables, timers and thresholds that the jobs rest on, branch by branch.</summary>
public class RulesTests
{
    [Fact]
    public void PlayerDamageFollowsLevelAndBossModes()
    {
        // Each row holds a damage level, a boss flag, and the expected loss on armour (HpBronik)
        // and on health (Hp) from one "Damage" hit. The asserts imply both values start at 1. For
        // example, level 2 with no boss leaves armour at 1 - 0.6 = 0.4, then health at 1 - 0.9 =
        // 0.1.
        var cases = new (int level, int boss, float armour, float hp)[] { (1, 0, 0.4f, 0.6f), (2, 0, 0.6f, 0.9f), (3, 0, 0.4f, 0.7f),
            (1, 1, 0.3f, 0.2f), (4, 0, 0.2f, 0.5f) };
        foreach (var c in cases)
        {
            Engine.Reset();
            ChoiceLvl.IdDamage = c.level;
            var player = Make.Player();
            // Damage takes the boss mode, and DamgeBronick is wired to that same Damage instance,
            // so both see one configuration.
            var damage = player.gameObject.With<Damage>("controll", player, "BossDamge", c.boss);
            player.gameObject.With<DamgeBronick>("controll", player, "damage", damage);
            // One frame runs before the first hit so the new components are live when it lands.
            Engine.Frame();
            Make.Strike(Vector3.zero, "Damage");
            Assert.Equal(1 - c.armour, player.HpBronik, 3);
            // Negative armour sends the next hit to Hp instead, which the second assertion relies
            // on.
            player.HpBronik = -1;
            Engine.Frame();
            Make.Strike(Vector3.zero, "Damage");
            Assert.Equal(1 - c.hp, player.Hp, 3);
            // A hit without the "Damage" tag must leave Hp where the previous hit put it.
            Make.Strike(Vector3.zero, "Untagged");
            Assert.Equal(1 - c.hp, player.Hp, 3);
        }

        Engine.Reset();
        var target = Make.Player();
        var boss = target.gameObject.With<BossDamage>("controll", target);
        Engine.Frame();
        // With idDamge at 0, a "DamageBoss" hit takes 0.2 from armour while armour remains and
        // leaves Hp at 1.
        boss.idDamge = 0;
        Make.Strike(Vector3.zero, "DamageBoss");
        Assert.Equal(0.8f, target.HpBronik, 3);
        Assert.Equal(1f, target.Hp);
        // With only 0.1 armour left, the next boss hit lands on Hp and takes the same 0.2, from 1
        // to 0.8.
        target.HpBronik = 0.1f;
        Make.Strike(Vector3.zero, "DamageBoss");
        Assert.Equal(0.8f, target.Hp, 3);
    }

    [Fact]
    public void EnemiesLoseHpByTheEquippedWeapon()
    {
        Engine.Reset();
        // The tagged player sits at z = -100, far from the enemies lined up at z = 100.
        var player = Make.Obj("Robot Kyle", 0, 0, -100, "Player");
        var guns = Make.Obj("Guns").AddComponent<Controll>();
        // Only the Id_WeaponDmg field of this Controll is used, set in the bullet loop below. The
        // object is inactive so the Controll itself never updates.
        guns.gameObject.SetActive(false);
        GameObject Enemy(float x)
        {
            // Enemies are spaced 10 apart on x, so a strike at one enemy's position reaches only
            // that enemy.
            return Make.Obj("Enemy", x, 0, 100, "ZombeRobot").Walker();
        }
        var bot = Enemy(0);
        bot.With<Bot_FoLvl>("slider_Hp", Make.Ui<Slider>(), "animator_Bot", bot.GetComponent<Animator>(), "_Hp", 100f);
        var weak = Enemy(10);
        weak.With<Bot_FoLvl1>("slider_Hp", Make.Ui<Slider>(), "animator_Bot", weak.GetComponent<Animator>(), "_Hp", 100f);
        var boss = Enemy(20);
        boss.With<BossFoLvl>("_agent_Bos", boss.GetComponent<NavMeshAgent>(), "player", player.transform, "slider", Make.Ui<Slider>(),
            "_hp", 100f, "animator_boss", boss.GetComponent<Animator>());
        var logic = Enemy(30);
        logic.With<Logic_BotBoss>("Player", player.transform, "slider", Make.Ui<Slider>(), "boss", Make.Obj("B").AddComponent<BossDamage>(),
            "controll", guns, "hp", 100f);
        var robot = Enemy(40);
        Make.Obj("Main Camera");
        robot.With<BossZombeRobot>("animatorBossZombe", robot.GetComponent<Animator>(), "slider_boss", Make.Ui<Slider>(),
            "damage", player.AddComponent<Damage>(), "gamePanel", Make.Obj("Panel"));
        Engine.Frame();

        // Loss reads the health field by reflection, strikes once at the enemy with the tag, and
        // returns how much the field dropped.
        float Loss(GameObject enemy, string field, string tag)
        {
            var script = enemy.GetComponent<MonoBehaviour>();
            float before = (float)Read.Field(script, field);
            Make.Strike(enemy.transform.position, tag);
            return before - (float)Read.Field(script, field);
        }
        // Each table is indexed by TrueWeapon.Id, and its last entry is an id past the known
        // weapons that must do no damage. For example, id 3 takes 1.9 from the bot.
        var melee = new (GameObject enemy, string field, float[] table)[]
        {
            (bot, "_Hp", new[] { 0.5f, 0.9f, 1.3f, 1.9f, 3.5f, 4.3f, 6f, 0 }),
            (weak, "_Hp", new[] { 0.2f, 0.4f, 0.6f, 1f, 2f, 4f, 9f, 0 }),
            (boss, "_hp", new[] { 0.5f, 0.7f, 1f, 1.7f, 2.3f, 3.4f, 4f, 0 }),
            (logic, "hp", new[] { 0.2f, 0.4f, 0.6f, 1f, 2f, 4f, 9f, 0 }),
        };
        foreach (var (enemy, field, table) in melee)
            for (int id = 0; id < table.Length; id++)
            {
                TrueWeapon.Id = id;
                Assert.Equal(table[id], Loss(enemy, field, "DamageZombe"), 3);
            }
        // Bullet losses are indexed by guns.Id_WeaponDmg for Logic_BotBoss. Shell losses are
        // indexed by Odet.Id for BossZombeRobot's "DamageZombe" hits. Both tables end with 0 for
        // an unknown id.
        var bullets = new[] { 0.2f, 0.3f, 0.5f, 0.8f, 0 };
        var shells = new[] { 0.5f, 0.8f, 1f, 1.4f, 0 };
        for (int id = 0; id < bullets.Length; id++)
        {
            guns.Id_WeaponDmg = id;
            Odet.Id = id;
            Assert.Equal(bullets[id], Loss(logic, "hp", "DamageZombieBullet"), 3);
            Assert.Equal(shells[id], Loss(robot, "hp_Person", "DamageZombe"), 3);
        }
        // Bot_FoLvl takes nothing from "DamageZombieBullet" hits.
        Assert.Equal(0f, Loss(bot, "_Hp", "DamageZombieBullet"));
    }

    [Fact]
    public void MilestonePanelsOpenOnlyOnTheirKillCounts()
    {
        Engine.Reset();
        var controll = Make.Obj("Player").AddComponent<Controll>();
        controll.gameObject.SetActive(false);
        var panels = Make.Objs(4, false);
        var choice = Make.Obj("Milestones").With<GameMoneyAndGameChoice>("PanelChoice", panels, "controll", controll);
        // Each row pairs a kill count with the panel index expected to open, or -1 for none. 100
        // opens panel 1 and 150 opens panel 2, while 99, 149 and 151 open nothing.
        foreach (var (kills, panel) in new[] { (99, -1), (100, 1), (149, -1), (150, 2), (151, -1) })
        {
            // An opened panel pauses the game at timeScale 0, so each row starts from 1 again.
            Time.timeScale = 1;
            Zombe.Point = kills;
            Engine.Frame();
            Assert.Equal(panel < 0 ? 1f : 0f, Time.timeScale);
            if (panel < 0) continue;
            Assert.True(panels[panel].activeSelf);
            // NextGame must both close the panel and restore timeScale to 1.
            choice.NextGame();
            Assert.False(panels[panel].activeSelf);
            Assert.Equal(1f, Time.timeScale);
        }
    }

    [Fact]
    public void RecipesNeedBothMaterials()
    {
        Engine.Reset();
        // One_price 15 and Two_price 54 match recipe 0's material costs.
        var kraft = Make.Obj("Kraft").With<Kraft_Weapon>("One_price", 15, "Two_price", 54);
        // Each row holds a recipe id, its two material keys and costs, and the string key the
        // result is saved under.
        var recipes = new (int id, string a, string b, int costA, int costB, string made)[]
        {
            (0, "One_Mehanic", "Two_Mehanic", 15, 54, "1"), (2, "Two_Mehanic", "four_Mehanic", 2000, 2000, "3"),
        };
        foreach (var r in recipes)
        {
            PlayerPrefs.DeleteAll();
            kraft.Id_Craft = r.id;
            PlayerPrefs.SetInt(r.a, r.costA);
            // One unit short of the second material, so nothing is crafted.
            PlayerPrefs.SetInt(r.b, r.costB - 1);
            kraft.Work_Craft();
            Assert.Equal("", PlayerPrefs.GetString(r.made));
            // One unit over, so crafting succeeds and subtracts exactly the costs. For recipe 2:
            // 2000 - 2000 = 0 and 2001 - 2000 = 1.
            PlayerPrefs.SetInt(r.b, r.costB + 1);
            kraft.Work_Craft();
            Assert.Equal(r.made, PlayerPrefs.GetString(r.made));
            Assert.Equal(0, PlayerPrefs.GetInt(r.a));
            Assert.Equal(1, PlayerPrefs.GetInt(r.b));
        }
    }

    [Fact]
    public void GunWithNoKnownIdFiresEveryFrameAndHidesAllGuns()
    {
        Engine.Reset();
        // Odet.Id 7 matches no gun, and GoGame.Go 2 is gun mode.
        Odet.Id = 7;
        GoGame.Go = 2;
        Spawned.At.Clear();
        var player = Make.Player();
        var guns = Make.Objs(4);
        player.ActivGameobj = guns;
        var bullet = Engine.Prefab("Bullet");
        bullet.AddComponent<Rigidbody>();
        bullet.AddComponent<Spawned>();
        player.gameObject.AddComponent<AudioSource>();
        var look = player.gameObject.With<Hit_Look>("Weapon_Point", player.transform);
        var shot = player.gameObject.With<Shot>("_Look", look, "bullet", bullet.transform);
        Engine.Frame();
        Assert.DoesNotContain(guns, g => g.activeSelf);
        Assert.Equal(-1, player.Id_WeaponDmg);
        // With no known gun, Shoting spawns a bullet every frame, so ten frames yield ten bullets.
        shot.Shoting();
        Engine.Run(10 * Engine.FrameTime);
        Assert.Equal(10, Spawned.Count);
    }
}
