// The start: does the host's part that Unity does from a scene file. It builds the zombie
// survival level from the game's own classes, then plays it frame by frame.
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.EventSystems;
using UnityEngine.UI;

static class Program
{
    static GameObject Obj(string name, Vector3 position = default, string tag = "Untagged")
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.position = position;
        return g;
    }

    /// <summary>
    /// Each pair in fields is a field name and then its value. Engine.Set looks the name up through
    /// the base classes, private fields included, and throws MissingFieldException when no class
    /// declares it. An odd count makes the last name read past the array and throw.
    /// </summary>
    static T Add<T>(GameObject g, params object[] fields) where T : Component, new()
    {
        var c = g.AddComponent<T>();
        for (int i = 0; i < fields.Length; i += 2) Engine.Set(c, (string)fields[i], fields[i + 1]);
        return c;
    }

    /// <summary>
    /// Gives a bare UI component on its own object at the origin. The loop below reads back the
    /// text of some of these.
    /// </summary>
    static T Ui<T>(string name) where T : Component, new() => Obj(name).AddComponent<T>();

    static void Main()
    {
        // Reset calls PlayerPrefs.DeleteAll, so Money and Mus must be written after it or they
        // would be lost. The fixed seed makes every run draw the same random numbers.
        Engine.Reset();
        UnityEngine.Random.InitState(1);
        PlayerPrefs.SetInt("Money", 250);
        PlayerPrefs.SetInt("Mus", 1);

        // Prefabs: the bullet, the zombie and the ragdolls they leave.
        var bullet = Engine.Prefab("Bullet");
        bullet.tag = "DamageZombe";
        bullet.AddComponent<Rigidbody>();
        var bulletBox = bullet.AddComponent<Collider>();
        // The box is 0.3 by 0.3 by 2, scaled by localScale. Marking it a trigger makes the
        // engine's trigger pass report overlaps with it.
        bulletBox.isTrigger = true;
        bulletBox.size = new Vector3(0.3f, 0.3f, 2);
        bullet.AddComponent<Delete>();

        var zombie = Engine.Prefab("Zombie");
        zombie.AddComponent<NavMeshAgent>();
        zombie.AddComponent<CharacterController>();
        var zombeAnim = zombie.AddComponent<Animator>();
        var zombe = Add<Zombe>(zombie, "_animZombe", zombeAnim, "Ragdoll", Engine.Prefab("Zombie ragdoll"));
        Add<DamegeZombe>(zombie, "zombe", zombe);

        // The player with its HUD, guns, gun and armour.
        var player = Obj("Robot Kyle", Vector3.zero, "Player");
        player.AddComponent<CharacterController>();
        player.AddComponent<Animator>();
        // The stick sits at screen point (200, 200). Engine.Set converts 100f to the field's type
        // when that type is primitive.
        var stick = Add<MobileCN>(Obj("Stick", new Vector3(200, 200, 0)), "Radius", 100f);
        var guns = new[] { Obj("Gun 0"), Obj("Gun 1"), Obj("Gun 2"), Obj("Gun 3") };
        var controll = Add<Controll>(player, "CN", stick, "SpeedMove", 2f, "Ragdoll", Engine.Prefab("Player ragdoll"),
            "PointText", Ui<Text>("Kills"), "TextMoney", Ui<Text>("Money"), "UITextHpBonus", Ui<Text>("Hp bonus"),
            "HpPerson", Ui<Image>("Hp"), "HpBronikUI", Ui<Image>("Armour"), "ActivGameobj", guns);
        var damage = Add<Damage>(player, "controll", controll);
        Add<DamgeBronick>(player, "controll", controll, "damage", damage);
        player.AddComponent<AudioSource>();
        var look = Add<Hit_Look>(player, "Weapon_Point", player.transform);
        var shot = Add<Shot>(player, "_Look", look, "bullet", bullet.transform,
            "Fire", new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() });
        var sword = Add<TrueWeapon>(Obj("Swords"), "Weapon", new[] { Obj("Sword 0"), Obj("Sword 1") });
        Add<WeponInterasion>(Obj("Weapon buttons"), "button_Weapon", new[] { Obj("Gun button"), Obj("Sword button") },
            "controll", controll, "weapon", sword, "Icons", new[] { Obj("Sword icon"), Obj("Gun icon") });
        var fire = Add<AnimAttack>(Obj("Fire button"), "controll", controll, "shot", shot,
            "particleSystem", new[] { Obj("Muzzle flash").AddComponent<ParticleSystem>() });

        // Camera.main finds this object by its MainCamera tag together with its Camera component.
        var camera = Obj("Main Camera", new Vector3(0, 8, -8), "MainCamera");
        camera.AddComponent<Camera>();
        Add<Camera3d>(camera, "Target", player.transform);

        // Zombies come from the far end of the street; rewards and the kill milestones.
        var points = new[] { Obj("Spawn 0", new Vector3(0, 0, 16)), Obj("Spawn 1", new Vector3(-5, 0, 20)),
            Obj("Spawn 2", new Vector3(0, 0, 24)), Obj("Spawn 3", new Vector3(5, 0, 20)), Obj("Spawn 4", new Vector3(0, 0, 30)) };
        Add<NewTestSpawnZombie>(Obj("Spawner"), "_bot", zombie, "_object", points);
        var panels = new[] { Obj("Panel 50"), Obj("Panel 100"), Obj("Panel 150"), Obj("Panel 152") };
        // The panels are deactivated before the first frame, so the engine skips their components
        // until something activates them.
        foreach (var p in panels) p.SetActive(false);
        Add<GameMoneyAndGameChoice>(Obj("Milestones"), "PanelChoice", panels, "controll", controll);
        var balance = Add<Balance>(Obj("Balance"), "text", Ui<Text>("Balance"));

        // The first frame sends Start to every active, enabled behaviour, so the next line prints
        // the state that Start left.
        Engine.Frame();
        Console.WriteLine($"Survival level: gun mode {GoGame.Go}, {NewTestSpawnZombie._pointSpawn} zombies; stick up, fire held.");
        // The pointer lands 100 units above the stick's position, exactly one Radius away. Fire is
        // then pressed and stays held.
        stick.OnPointerDown(new PointerEventData { position = new Vector2(200, 300) });
        fire.OnPointerDown(new PointerEventData());
        // Each Engine.Run(1) is ceil(1 / (1/60) - 0.0001) = 60 frames, so the loop plays 480
        // frames, about 8 seconds, after the first frame.
        for (int second = 1; second <= 8; second++)
        {
            Engine.Run(1);
            Console.WriteLine($"t={second}s player {player.transform.position} zombies {NewTestSpawnZombie._pointSpawn} " +
                $"kills {Zombe.Point} money {balance.text.text} saved {controll.TextMoney.text} hp {controll.Hp:F2}");
            // The stick is released after the line for second 4 is printed. Fire stays held until
            // after the loop ends.
            if (second == 4) stick.OnPointerUp(new PointerEventData());
        }
        fire.OnPointerUp(new PointerEventData());
        Console.WriteLine($"Fire released after {Zombe.Point} kills.");
    }
}
