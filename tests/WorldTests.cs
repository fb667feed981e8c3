/*
 * Scenario tests for game components, run on a simulated frame loop. Each test calls Engine.Reset,
 * builds objects with Make, sets fields by name through With, and advances time with Engine.Frame
 * or Engine.Run. It then checks object activity, positions, PlayerPrefs keys and the static
 * Shot.Music flag. Input.Hold, Input.Release and Input.Click stand in for the keyboard and mouse.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class WorldTests
{
    [Fact]
    public void J25_MusicSettingsSwitchSoundAndSave()
    {
        Engine.Reset();
        // Shot.Music is static and PlayerPrefs keys outlive a test, so both are set here to give a
        // known starting state.
        PlayerPrefs.SetInt("Mus", 1);
        Shot.Music = false;
        var clip = Make.Obj("Clip");
        var music = Make.Obj("Music object");
        var off = Make.Objs(2);
        var settings = Make.Obj("Music").With<Music>("clip", clip, "OffMusic", off, "mus_obj", music);
        var source = Make.Obj("Gun").AddComponent<AudioSource>();
        source.enabled = false;
        source.gameObject.AddComponent<Shot>();
        // With "Mus" at 1, one frame must turn Shot.Music on, enable the disabled AudioSource,
        // hide the clip, music and off[1] objects, show off[0] and write Mus1 = 2.
        Engine.Frame();
        Assert.True(Shot.Music && source.enabled);
        Assert.False(off[1].activeSelf || clip.activeSelf || music.activeSelf);
        Assert.True(off[0].activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("Mus1"));

        // Called directly, with no frame, so the assert shows the method alone sets Mus1 back to
        // 1.
        settings.SetMusicCliTrue();
        Assert.Equal(1, PlayerPrefs.GetInt("Mus1"));
        var player = Make.Obj("Player music");
        player.SetActive(false);
        Make.Obj("Audi").With<Audi>("Musics", player);
        // Settings is deactivated and "Mus" cleared before OptionsMusic exists, so the next
        // frame's result comes from the options object.
        settings.gameObject.SetActive(false);
        PlayerPrefs.SetInt("Mus", 0);
        var options = Make.Obj("Options").With<OptionsMusic>("music", settings);
        Engine.Frame();
        Assert.True(player.activeSelf && clip.activeSelf && music.activeSelf);
        Assert.False(Shot.Music);
        Assert.Equal(2, PlayerPrefs.GetInt("Mus"));

        // With options disabled, the only change for this frame is Mus1 = 2, which must hide the
        // player object again.
        options.enabled = false;
        PlayerPrefs.SetInt("Mus1", 2);
        Engine.Frame();
        Assert.False(player.activeSelf);
    }

    [Fact]
    public void J26_RewindWalksBackWhileHeld_ClimberHoldsAtTheTop()
    {
        Engine.Reset();
        var thing = Make.Obj("Thing");
        Make.Obj("Rewind").With<Rewine_Time>("Objct", thing.transform, "key_cobe", KeyCode.Space);
        var recorded = new System.Collections.Generic.List<Vector3>();
        // Ten frames record z = 1 through 10, one position per frame.
        for (int z = 1; z <= 10; z++)
        {
            thing.transform.position = new Vector3(0, 0, z);
            recorded.Add(thing.transform.position);
            Engine.Frame();
        }
        // Twelve held frames is more than the ten recorded, so the walk back must stay on recorded
        // positions and stop at the oldest, z = 1.
        Input.Hold(KeyCode.Space);
        for (int i = 0; i < 12; i++)
        {
            Engine.Frame();
            Assert.Contains(thing.transform.position, recorded);
        }
        Assert.Equal(1f, thing.transform.position.z);

        Input.Release(KeyCode.Space);
        thing.transform.position = new Vector3(0, 0, 20);
        // Three frames at z = 20 after release mean the positions replayed by the next two held
        // frames are all at 20.
        Engine.Run(3 * Engine.FrameTime);
        Input.Hold(KeyCode.Space);
        Engine.Run(2 * Engine.FrameTime);
        Assert.Equal(20f, thing.transform.position.z);

        var climber = Make.Obj("Climber").With<Rewine_Tm>("speed", 10f);
        Engine.Run(1.5f);
        float top = climber.transform.position.y;
        // Climbing at speed 10 must halt at y = 9.81, overshooting by at most one frame of travel.
        // The extra 0.5 s checks that it then holds still.
        Assert.InRange(top, 9.81f, 9.81f + 10 * Engine.FrameTime);
        Engine.Run(0.5f);
        Assert.Equal(top, climber.transform.position.y);
    }

    [Fact]
    public void J27_ClickPlacesTheMarkerAndWalksThePlayer()
    {
        Engine.Reset();
        var camera = Make.Obj("Main Camera", 0, 10, -10, "MainCamera");
        camera.AddComponent<Camera>();
        // A 45° downward tilt from (0, 10, -10) sends the centre ray 14.14 units to y = 0, z = 0.
        // The ground's 1-unit box centred at y = -0.5 has its top face there.
        camera.transform.rotation = Quaternion.Euler(45, 0, 0);
        var ground = Make.Obj("Ground", 0, -0.5f);
        ground.Box(40, false);
        ground.GetComponent<Collider>().size = new Vector3(40, 1, 40);
        var player = Make.Obj("Walker", 3, 0, -3).With<MovemntingPlayer>("SPeed", 2f);
        Engine.Frame();

        // (960, 540) is taken as the centre of a 1920×1080 screen, so the marker must appear at
        // the origin.
        Input.Click(new Vector3(960, 540, 0));
        Engine.Frame();
        var marker = GameObject.Find("Point(Clone)");
        Assert.True(marker.transform.position.magnitude < 0.01f);
        Engine.Run(1);
        // The start (3, 0, -3) is 4.24 from the marker. One second at speed 2 leaves about 2.24,
        // hence the 2.2–2.3 range.
        Assert.InRange(Vector3.Distance(player.transform.position, marker.transform.position), 2.2f, 2.3f);

        Input.Click(new Vector3(960, 1080, 0));
        Engine.Run(2);
        // After a second click the same marker object must still exist, and the player must reach
        // it within 2 s.
        Assert.True(marker != null);
        Assert.True(Vector3.Distance(player.transform.position, marker.transform.position) < 0.01f);

        Input.Click(new Vector3(1500, 540, 0));
        Engine.Frame();
        // A third click destroys the old marker, so Unity's overloaded == reports null. A new
        // clone lies right of x = 3.
        Assert.True(marker == null);
        Assert.True(GameObject.Find("Point(Clone)").transform.position.x > 3);
    }

    [Fact]
    public void J28_LevelTriggersReactToWhatEntersAndLeaves()
    {
        Engine.Reset();
        var floors = Make.Objs(2);
        foreach (var f in floors) f.AddComponent<MeshRenderer>();
        var floor = Make.Obj("Floor");
        floor.Box(2);
        floor.With<ActiveFloor>("GetGame", floors);
        var upper = Make.Obj("Upper");
        var gate = Make.Obj("Gate", 10);
        gate.Box(2);
        gate.With<Trigger_Active>("UpperBlock", upper);
        var bloc = Make.Obj("Bloc");
        bloc.SetActive(false);
        var start = Make.Obj("Start zone", 20);
        start.Box(2);
        start.With<StartSpawn>("bloc", bloc);
        var idle = Make.Obj("Idle anim").AddComponent<Animator>();
        var rest = Make.Obj("Rest", 30);
        rest.Box(2);
        rest.With<Idle_zombie>("animator", idle);

        var walker = Make.Obj("Walker", 50, tag: "ActiveBlock");
        walker.Box(1, false);
        // The walker is moved onto each zone in turn and given two frames for trigger events. Each
        // check therefore covers entering the new zone and leaving the previous one.
        foreach (var (x, check) in new (float, System.Action)[] {
            (0, () => Assert.False(floors[0].GetComponent<MeshRenderer>().enabled || floors[1].GetComponent<MeshRenderer>().enabled)),
            (10, () => Assert.True(floors[0].GetComponent<MeshRenderer>().enabled && !upper.activeSelf)),
            (20, () => Assert.True(upper.activeSelf && !bloc.activeSelf)),
            (30, () => Assert.False(idle.GetBool("Idle"))) })
        {
            walker.transform.position = new Vector3(x, 0, 0);
            Engine.Run(2 * Engine.FrameTime);
            check();
        }
        // Only the "Start" tag makes the start zone show the block, and only "Zombe" sets Idle.
        // With the ActiveBlock tag, neither reacted.
        walker.tag = "Start";
        walker.transform.position = new Vector3(20, 0, 0);
        Engine.Frame();
        Assert.True(bloc.activeSelf);
        walker.tag = "Zombe";
        walker.transform.position = new Vector3(30, 0, 0);
        Engine.Frame();
        Assert.True(idle.GetBool("Idle"));
    }

    [Fact]
    public void J29_DecorSpinsFacesWalksAndAnimates()
    {
        Engine.Reset();
        var camera = Make.Obj("Cam", 0, 0, -10, "MainCamera");
        var spinner = Make.Obj("Spinner").With<RotateObj>("y", 90f);
        var sign = Make.Obj("Sign", 10).AddComponent<LookAt>();
        var target = Make.Obj("Robot Kyle", 0, 0, 10);
        var walker = Make.Obj("Walker");
        walker.AddComponent<NavMeshAgent>();
        walker.With<AI>("Name", "Robot Kyle", "radis", 2f);
        var dancer = Make.Obj("Dancer");
        dancer.AddComponent<Animator>();
        dancer.AddComponent<AnimZombie>();

        Engine.Run(1);
        // A y of 90 after one second allows 2° of slack for frame timing.
        Assert.InRange(spinner.transform.eulerAngles.y, 88, 92);
        // The sign must face the camera to within 1°.
        Assert.True(Vector3.Angle(sign.transform.forward, camera.transform.position - sign.transform.position) < 1);
        Assert.True(dancer.GetComponent<Animator>().GetBool("Botlol"));
        Engine.Run(3);
        Assert.InRange(walker.transform.position.z, 7.95f, 8.05f);
        Assert.Equal(0f, walker.GetComponent<NavMeshAgent>().speed);
        target.transform.position = new Vector3(10, 0, 10);
        Engine.Run(4);
        Assert.InRange(Vector3.Distance(walker.transform.position, target.transform.position), 1.95f, 2.05f);
    }
}
