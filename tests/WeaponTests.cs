/*
 * Firing, sword swings and weapon-mode switching are checked. Gun builds a player with Shot,
 * Hit_Look and AnimAttack, a muzzle flash and a bullet prefab that deletes itself, and returns the
 * parts the tests inspect. Odet.Id selects the gun, and GoGame.Go selects the mode, where 2 means
 * guns and 1 means swords, as the asserts show. Holding and releasing the pointer on AnimAttack
 * drives firing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class WeaponTests
{
    /// <summary>
    /// A single shared event is passed to the pointer callbacks.
    /// </summary>
    static readonly PointerEventData Touch = new PointerEventData();

    /// <summary>
    /// Sound is switched on so the played clip can be checked. The player is turned 90 degrees
    /// about y, which sends bullets along +x.
    /// </summary>
    static (AnimAttack fire, Controll player, AudioClip[] clips, ParticleSystem flash) Gun(int odet, int go)
    {
        Engine.Reset();
        PlayerPrefs.SetInt("Mus", 1);
        Odet.Id = odet;
        GoGame.Go = go;
        Spawned.At.Clear();
        var player = Make.Player();
        player.transform.rotation = Quaternion.Euler(0, 90, 0);
        var bullet = Engine.Prefab("Bullet");
        bullet.AddComponent<Rigidbody>();
        bullet.AddComponent<Spawned>();
        bullet.AddComponent<Delete>();
        player.gameObject.AddComponent<AudioSource>();
        var look = player.gameObject.With<Hit_Look>("Weapon_Point", Make.Obj("Muzzle", 0, 1, 0).transform);
        var clips = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
        var shot = player.gameObject.With<Shot>("_Look", look, "bullet", bullet.transform, "Fire", clips);
        var flash = Make.Obj("Flash").AddComponent<ParticleSystem>();
        var fire = Make.Obj("Fire").With<AnimAttack>("controll", player, "shot", shot, "particleSystem", new[] { flash });
        Engine.Frame();
        return (fire, player, clips, flash);
    }

    [Fact]
    public void J3_HeldFireShootsAtGunRate_ReleaseStops_SwordModeSwings()
    {
        // Gun 0 fires every 0.8 s and gun 1 every 1 s. Holding fires once at the press and again
        // just after each interval.
        foreach (var (odet, interval) in new[] { (0, 0.8f), (1, 1f) })
        {
            var (fire, player, clips, flash) = Gun(odet, 2);
            fire.OnPointerDown(Touch);
            Assert.True(player.PlAnimator.GetBool("Shot") && flash.isPlaying);
            var bullet = GameObject.Find("Bullet(Clone)");
            Engine.Run(interval - 0.05f);
            Assert.Equal(1, Spawned.Count);
            Engine.Run(0.1f);
            Assert.Equal(2, Spawned.Count);
            Assert.Same(clips[odet], player.GetComponent<AudioSource>().lastPlayed);
            Assert.True(bullet.transform.position.x > 10 && System.Math.Abs(bullet.transform.position.z) < 0.01f);
            // The runs add up to interval - 0.05 + 0.1 + (2.95 - interval - 0.05) = 2.95 s. The
            // first bullet still exists then and is gone by 3.1 s.
            Engine.Run(2.95f - interval - 0.05f);
            Assert.True(bullet != null);
            Engine.Run(0.15f);
            Assert.True(bullet == null);

            // Releasing stops the animation and the flash, and no further bullets appear over 2 s.
            fire.OnPointerUp(Touch);
            Assert.False(player.PlAnimator.GetBool("Shot") || flash.isPlaying);
            int fired = Spawned.Count;
            Engine.Run(2);
            Assert.Equal(fired, Spawned.Count);
        }

        // In sword mode, holding swings the sword and spawns no bullets.
        var sword = Gun(0, 1);
        sword.fire.OnPointerDown(Touch);
        Engine.Run(1);
        Assert.True(sword.player.PlAnimator.GetBool("Sword"));
        Assert.Equal(0, Spawned.Count);
        sword.fire.OnPointerUp(Touch);
        Assert.False(sword.player.PlAnimator.GetBool("Sword"));

        // Hit_Look records the wall it raycasts into in its _hitShot field.
        Make.Obj("Wall", 0, 1, 10).Box(2, false);
        Engine.Frame();
        Assert.Equal("Wall", ((RaycastHit)Read.Field(sword.player.GetComponent<Hit_Look>(), "_hitShot")).collider.name);

        var shell = Make.Obj("Shell");
        // Destroyy removes its Bullet object after about 5 s: it still exists at 4.9 s and is gone
        // by 5.1 s.
        Make.Obj("Timer").With<Destroyy>("Bullet", shell);
        Engine.Run(4.9f);
        Assert.True(shell != null);
        Engine.Run(0.2f);
        Assert.True(shell == null);
    }

    [Fact]
    public void J4_WeaponModesShowGunOrSword()
    {
        Engine.Reset();
        Odet.Id = 1;
        TrueWeapon.Id = 2;
        var player = Make.Player();
        var guns = Make.Objs(4);
        player.ActivGameobj = guns;
        var swords = Make.Objs(3);
        var icons = Make.Objs(2);
        var buttons = new[] { Make.Obj("Gun button"), Make.Obj("Sword button") };
        buttons[0].SetActive(false);
        var switcher = Make.Obj("Switch").With<WeponInterasion>("button_Weapon", buttons, "controll", player, "Icons", icons);
        var melee = Make.Obj("Swords").With<TrueWeapon>("Weapon", swords);
        // The melee TrueWeapon component is placed into the switcher's weapon field.
        Engine.Set(switcher, "weapon", melee);
        var mesh = Make.Obj("Model").With<True_Weapon_New>("Name_Weapon", new[] { "medal_01", "medal_02", "Point" });
        Engine.Frame();

        // On start, gun mode shows only gun 1, hides every sword and shows icon 1. TrueWeapon.Id 2
        // picks the third mesh name, "Point".
        Assert.Equal(2, GoGame.Go);
        Assert.Equal(new[] { true, false }, Make.Shown(buttons));
        Assert.Equal(new[] { false, true, false, false }, System.Array.ConvertAll(guns, g => g.activeSelf));
        Assert.DoesNotContain(swords, s => s.activeSelf);
        Assert.True(icons[1].activeSelf && !icons[0].activeSelf);
        Assert.Equal("Point", ((Mesh)Read.Field(mesh, "pw_mesh")).name);

        // Sword mode hides all guns, shows sword 2 for TrueWeapon.Id 2 and swaps the buttons and
        // icons.
        switcher.FalseWeapon();
        Assert.Equal(1, GoGame.Go);
        Assert.Equal(new[] { false, true }, Make.Shown(buttons));
        Assert.DoesNotContain(guns, g => g.activeSelf);
        Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(swords, s => s.activeSelf));
        Assert.True(icons[0].activeSelf && !icons[1].activeSelf);

        switcher.TrueWeapon();
        Assert.Equal(2, GoGame.Go);
        Assert.Equal(new[] { true, false }, Make.Shown(buttons));
        Assert.True(guns[1].activeSelf);
        Assert.DoesNotContain(swords, s => s.activeSelf);

        // OneAndroid switches the mode back to 2 within one frame.
        GoGame.Go = 1;
        Make.Obj("Android").AddComponent<OneAndroid>();
        Engine.Frame();
        Assert.Equal(2, GoGame.Go);
    }
}
