/*
 * Exercises the moving, spawning and trigger-driven gameplay components in the SceneTest host.
 * Each test places boxes, players and components, advances fixed 0.02 s frames with Run, and
 * checks positions, enabled and active flags, object removal and PlayerPrefs values. Motion is
 * checked against ranges because it builds up frame by frame. The floor-puzzle tests share the
 * floor, runner and light fields that FloorPuzzle sets, and Touch makes a fresh trigger entry by
 * moving the player onto a box and off again.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class WorldTests : SceneTest
{
    static T Spawn<T>() where T : MonoBehaviour, new() => new GameObject(typeof(T).Name).AddComponent<T>();

    static Vector3 At(Component component) => component.transform.position;

    [Fact]
    public void A_camera_speeds_up_after_the_players_trigger()
    {
        var camera = new GameObject("Camera");
        Box(0, 0.5f, 0).AddComponent<CamMoveTrigger>().Fill("cam", camera);
        // Over 50 frames, one second, with no player present, the camera already creeps to about
        // 0.5 in z. After the player's box enters the trigger, the next second takes it to between
        // 4.3 and 4.6.
        Run(50);
        Assert.InRange(camera.transform.position.z, 0.45f, 0.55f);
        PlayerBox(0, 0.5f, 0);
        Run(50);
        Assert.InRange(camera.transform.position.z, 4.3f, 4.6f);
    }

    [Fact]
    public void Camera_movers_follow_their_paths()
    {
        var steady = Spawn<MoveCam>();
        var descent = Spawn<CamMoveVertical>();
        var riser = Spawn<CamDuwn>();
        // The start points are 0.1 apart in z. After one frame the mover at -8.7 is at y 5.6,
        // while the one at -8.6 stays at 0.
        riser.transform.position = new Vector3(0, 0, -8.7f);
        var near = Spawn<CamDuwn>();
        near.transform.position = new Vector3(0, 0, -8.6f);
        Run(1);
        Assert.Equal(5.6f, At(riser).y, 3);
        Assert.Equal(0f, At(near).y);
        // That makes 600 frames in all, 12 s, and steady ends near z 19.2, about 1.6 units a
        // second.
        Run(599);
        Assert.InRange(At(steady).z, 19.1f, 19.3f);
        Assert.InRange(At(descent).y, -38.1f, -38f);
        Assert.InRange(At(descent).z, 9.5f, 10.5f);
    }

    [Fact]
    public void CamCubMove_runs_a_rectangular_lap()
    {
        var lap = Spawn<CamCubMove>();
        float minX = 0, maxZ = 0, minZ = 0;
        for (int i = 0; i < 3000; i++)
        {
            Run(1);
            minX = Math.Min(minX, At(lap).x);
            maxZ = Math.Max(maxZ, At(lap).z);
            minZ = Math.Min(minZ, At(lap).z);
        }
        Assert.InRange(maxZ, 60f, 60.1f);
        Assert.InRange(minX, -52.1f, -52f);
        Assert.InRange(minZ, -5.1f, -5f);
        Assert.InRange(At(lap).x, -5f, -4.9f);
        Assert.InRange(At(lap).z, -5f, 3f);
    }

    [Fact]
    public void Trigger_cameras_take_their_speed_from_the_player()
    {
        Runner<Move>();
        var speedCam = Spawn<MoveCamOnTRIGGER>();
        var reverseCam = Spawn<MoveCamOnTRIGGER>();
        var waitingCam = new GameObject("WaitingCam");
        // The triggers first sit at z 50, away from the player at the origin, so two frames show
        // the starting speeds.
        var speed = Box(0, 0.5f, 50);
        speed.AddComponent<CamSpeedTrigger>().Fill("game", speedCam.gameObject).Fill("play", player);
        var reverse = Box(0, 0.5f, 50);
        reverse.AddComponent<MoveCamAndRevers>().Fill("game", reverseCam.gameObject);
        var waiting = Box(0, 0.5f, 50);
        waiting.AddComponent<TriggerMoveCamMulty>().Fill("cam", waitingCam).activeValue = true;
        var triggers = new[] { speed, reverse, waiting };
        // A solid non-player box on the triggers must change nothing. It is moved to z 90 before
        // the triggers are brought onto the player.
        var crate = Box(0, 0.5f, 50, trigger: false);
        Run(2);
        Assert.Equal(1.4f, speedCam.moveSpeed);
        Assert.Equal(4f, reverseCam.moveSpeed);
        Assert.Equal(0f, waitingCam.transform.position.z);
        crate.transform.position = new Vector3(0, 0.5f, 90);
        Run(1);

        foreach (var trigger in triggers) trigger.transform.position = At(player.transform);
        Run(2);
        // The player's entry is expected to take speedCam from 1.4 to 3.5 (1.4 + 5.6 - 3.5) and to
        // reverse reverseCam to -4.
        Assert.Equal(1.4f + 5.6f - 3.5f, speedCam.moveSpeed, 3);
        Assert.Equal(-4f, reverseCam.moveSpeed);
        Assert.InRange(waitingCam.transform.position.z, 0.03f, 0.05f);
        foreach (var trigger in triggers) trigger.transform.position = new Vector3(0, 0.5f, 50);
        // The reversal still holds after 450 frames (9 s) and has flipped back to 4 by 550 frames
        // (11 s).
        Run(450);
        Assert.Equal(-4f, reverseCam.moveSpeed);
        Run(100);
        Assert.Equal(4f, reverseCam.moveSpeed);
    }

    [Fact]
    public void An_enemy_patrols_between_its_bounds()
    {
        var patrol = Spawn<MoveEnemy>();
        float min = 0, max = 0;
        // Over 500 frames, 10 s, the patrol must reach both bounds, near x 4 and x -4.
        for (int i = 0; i < 500; i++)
        {
            Run(1);
            min = Math.Min(min, At(patrol).x);
            max = Math.Max(max, At(patrol).x);
        }
        Assert.InRange(max, 4f, 4.1f);
        Assert.InRange(min, -4.1f, -4f);
    }

    [Fact]
    public void Zigzags_run_back_along_their_diagonal_or_mirror_it()
    {
        var back = Spawn<ZigzagMove>();
        var mirrored = Spawn<ZigzagMove>();
        // With Right off, the mirrored zigzag keeps x + z fixed at about 8 instead of keeping x
        // equal to z.
        mirrored.Right = false;
        float mirroredSum = 0;
        for (int i = 0; i < 300; i++)
        {
            Run(1);
            // Checked every frame: back never leaves the x = z line or the band of ±4.11.
            Assert.Equal(At(back).x, At(back).z, 3);
            Assert.InRange(At(back).x, -4.11f, 4.11f);
            if (i == 50) mirroredSum = At(mirrored).x + At(mirrored).z;
        }
        Assert.InRange(mirroredSum, 8f, 8.21f);
        Assert.Equal(mirroredSum, At(mirrored).x + At(mirrored).z, 3);
    }

    [Fact]
    public void Sliders_move_only_while_on_and_a_spinner_turns()
    {
        var idle = Spawn<LeftAndRight>();
        var left = Spawn<LeftAndRight>();
        left.ON = true;
        var down = Spawn<UpDown>();
        down.ON = true;
        down.posUp = false;
        var spinner = Spawn<RotationMove>();
        Run(100);
        Assert.Equal(0f, At(idle).x);
        // Reaching -11.2 after 100 frames (2 s) means 5.6 units a second. The down slider moves in
        // z because posUp is false.
        Assert.Equal(-11.2f, At(left).x, 2);
        Assert.Equal(-11.2f, At(down).z, 2);
        Assert.Equal(1f, spinner.transform.forward.x, 3);
    }

    [Fact]
    public void Movers_are_removed_or_loop_past_their_bounds()
    {
        var gone = Spawn<MoveAndDelete>();
        // posDelete 1 removes the object within 12 frames. A destroyed object converts to false in
        // the assertion.
        gone.posDelete = 1;
        var loop = Spawn<MoveVertical>();
        loop.outPos = 1;
        // With outPos 1 and startPos -3, the mover must be back near -3 after 12 frames.
        loop.startPos = -3;
        var slide = Spawn<MoveEnemyAndDestroyy>();
        slide.val = true;
        // parked keeps val false, so after 412 frames it still exists and stays at x 0.
        var parked = Spawn<MoveEnemyAndDestroyy>();
        Run(12);
        Assert.False(gone);
        Assert.InRange(At(loop).z, -3f, -2.8f);
        Run(400);
        Assert.False(slide);
        Assert.True(parked);
        Assert.Equal(0f, At(parked).x);
    }

    [Fact]
    public void An_enemy_moves_off_after_the_players_trigger_and_its_delay()
    {
        var enemy = new GameObject("Enemy");
        Box(0, 0.5f, 0).AddComponent<TriggerMoveEnemiBigSpeed>().Fill("game", enemy).posZ = -2;
        Run(10);
        PlayerBox(0, 0.5f, 0);
        // Four frames after entry the enemy has not moved. Within the next 50 frames it must reach
        // x 8 to 10 near z -2.
        Run(4);
        Assert.Equal(0f, enemy.transform.position.x);
        Run(50);
        Assert.InRange(enemy.transform.position.x, 8f, 10f);
        Assert.InRange(enemy.transform.position.z, -2f, -1.6f);
    }

    [Fact]
    public void The_players_trigger_turns_a_patrol_into_a_chase_that_a_catcher_stops()
    {
        var runner = PlayerBox(0, 0.5f, 0);
        var enemy = Box(3, 0.5f, 10, trigger: false);
        var patrol = enemy.AddComponent<MoveEnemy>();
        var chase = enemy.AddComponent<RepitAfterMeEnemy>().Fill("player", runner.transform);
        enemy.AddComponent<OneObjectRepite>();
        Box(0, 0.5f, 0).AddComponent<RepitAfterMe>().Fill("enemy", enemy);
        Run(50);
        Assert.False(patrol.enabled);
        // Entering the RepitAfterMe box disables the patrol. After one second the chaser trails
        // the player by 6.1 to 6.6.
        Assert.InRange((At(chase) - At(runner.transform)).magnitude, 6.1f, 6.6f);

        var caughtAt = At(chase);
        // A catcher is placed on the chaser. Its position after one frame must then hold for 10
        // more frames, with value false.
        Box(caughtAt.x, caughtAt.y, caughtAt.z).AddComponent<EnemyCath>();
        Run(1);
        caughtAt = At(chase);
        Run(10);
        Assert.False(chase.value);
        Assert.Equal(caughtAt, At(chase));
    }

    [Fact]
    public void A_zigzag_chaser_is_stopped_by_the_second_catcher()
    {
        var runner = PlayerBox(0, 0.5f, 0);
        var enemy = Box(3, 0.5f, 10, trigger: false);
        var zigzag = enemy.AddComponent<ZigzagMove>();
        var chase = enemy.AddComponent<RepitAfterMeEnemy>().Fill("player", runner.transform);
        enemy.AddComponent<TwoObjRepite>();
        Box(0, 0.5f, 0).AddComponent<RepiteAfterMeZigzag>().Fill("enemy", enemy);
        Run(2);
        Assert.False(zigzag.enabled);
        Assert.True(chase.value);
        // Only the second catcher type is placed, and one frame on it clears the chase value.
        Box(At(chase).x, 0.5f, At(chase).z).AddComponent<EnemyCathTwo>();
        Run(1);
        Assert.False(chase.value);
    }

    [Fact]
    public void A_spawner_copies_its_object_every_time_seconds_and_a_vortex_removes_itself()
    {
        var rock = new GameObject("Rock");
        rock.transform.position = new Vector3(1, 2, 3);
        Spawn<CreateAndMove>().Fill("gameObj", rock).time = 1;
        var vortex = Spawn<DestroyVortex>();
        vortex.time = 1;
        // After 40 frames (0.8 s) a vortex with time 1 is still there. By 125 frames (2.5 s) it is
        // gone, and exactly three rock copies sit at the rock's position.
        Run(40);
        Assert.True(vortex);
        Run(85);
        Assert.False(vortex);
        var copies = Host.objects.Where(o => o.name == "Rock(Clone)").ToList();
        Assert.Equal(3, copies.Count);
        Assert.All(copies, copy => Assert.Equal(At(rock.transform), At(copy.transform)));
    }

    [Fact]
    public void Sapper_can_put_a_bomb_on_every_point_with_a_sprite_on_the_ground_below_it()
    {
        Box(0, -0.5f, 0, trigger: false, width: 40, length: 40);
        // The bomb template sits far off at (0, 10, 100), so it touches none of the points.
        var bomb = Box(0, 10, 100);
        bomb.name = "Bomb";
        var sprite = new GameObject("Sprite");
        for (int s = 0; s < 5; s++)
        {
            var points = Enumerable.Range(0, 8).Select(i => new GameObject("Point")).ToArray();
            // Five sappers are built, each with 8 points from x -7 to 7 in steps of 2 at height 3.
            // There is one row every 2 units in z over the 40 by 40 ground.
            for (int i = 0; i < 8; i++) points[i].transform.position = new Vector3(i * 2 - 7, 3, s * 2);
            Spawn<Sapper>().Fill("games", points).Fill("trigger", bomb).Fill("sprite", sprite);
        }
        Run(1);
        var bombs = Host.objects.Where(o => o.name == "Bomb(Clone)").ToList();
        var sprites = Host.objects.Where(o => o.name == "Sprite(Clone)").Select(o => At(o.transform)).ToList();
        Assert.Contains(bombs, b => At(b.transform).x > 0);
        Assert.Equal(bombs.Count, sprites.Count);
        // Every bomb copy needs a sprite copy at the same x, y 0.3 and z shifted by 0.15. At least
        // one bomb must lie at x > 0.
        Assert.All(bombs, b => Assert.Contains(new Vector3(At(b.transform).x, 0.3f, At(b.transform).z + 0.15f), sprites));
    }

    [Fact]
    public void One_random_box_of_seven_becomes_a_trigger_without_gravity()
    {
        var boxes = Enumerable.Range(0, 7).Select(i => Box(i * 2, 0.5f, 0, trigger: false)).ToArray();
        foreach (var box in boxes) box.AddComponent<Rigidbody>();
        Spawn<RandomBoxInTrigger>().Fill("games", boxes);
        // Seven solid boxes stand at x 0 to 12. After two frames exactly one is a trigger without
        // gravity, and the other six keep gravity.
        Run(2);
        var picked = Assert.Single(boxes, b => b.GetComponent<Collider>().isTrigger);
        Assert.False(picked.GetComponent<Rigidbody>().useGravity);
        Assert.Equal(6, boxes.Count(b => b.GetComponent<Rigidbody>().useGravity));
    }

    GameObject floor, runner;
    Light leftLight, rightLight;

    void FloorPuzzle()
    {
        floor = new GameObject("Floor");
        floor.transform.position = new Vector3(0, 0, -20);
        floor.AddComponent<MoveFloor>();
        leftLight = new GameObject("LeftLight").AddComponent<Light>();
        rightLight = new GameObject("RightLight").AddComponent<Light>();
        // Left at x -5 and right at x 5 each hold the other box, the shared floor and their own
        // light.
        GameObject left = Box(-5, 0.5f, 0), right = Box(5, 0.5f, 0);
        left.AddComponent<Left>().Fill("floor", floor).Fill("right", right).Fill("light", leftLight);
        right.AddComponent<Right>().Fill("floor", floor).Fill("left", left).Fill("light", rightLight);
        runner = PlayerBox(0, 0.5f, 0);
    }

    void Touch(float x)
    {
        // One frame on the box and one frame back at the origin, so the next Touch counts as a new
        // entry.
        runner.transform.position = new Vector3(x, 0.5f, 0);
        Run(1);
        runner.transform.position = new Vector3(0, 0.5f, 0);
        Run(1);
    }

    [Fact]
    public void Left_then_right_moves_the_floor_for_two_seconds_until_it_is_removed()
    {
        FloorPuzzle();
        Touch(-5);
        // Touching left turns its own light off and the right light on.
        Assert.False(leftLight.enabled);
        Assert.True(rightLight.enabled);
        Touch(5);
        Assert.True(leftLight.enabled);
        Assert.False(rightLight.enabled);
        // After left then right, the lights swap. Each completed pair moves the floor about 5 in z
        // over 150 frames: from -20 to about -15.15, then to about -10.3, and the third pair
        // removes it.
        Run(150);
        Assert.InRange(floor.transform.position.z, -15.25f, -15.05f);
        Touch(-5);
        Touch(5);
        Run(150);
        Assert.InRange(floor.transform.position.z, -10.5f, -10.1f);
        Touch(-5);
        Touch(5);
        Run(150);
        Assert.False(floor);
    }

    [Fact]
    public void The_same_floor_trigger_twice_moves_nothing()
    {
        FloorPuzzle();
        Touch(-5);
        Touch(-5);
        Run(150);
        // Touching left twice is no sequence: the floor stays at -20 and MoveFloor.left reads 1.
        Assert.Equal(-20f, floor.transform.position.z);
        Assert.Equal(1, floor.GetComponent<MoveFloor>().left);
    }

    [Fact]
    public void Floor_pieces_drop_after_entry_or_show_only_while_the_player_is_inside()
    {
        var pieces = Enumerable.Range(0, 3).Select(i => new GameObject("Piece")).ToArray();
        Box(0, 0.5f, 0).AddComponent<VisibleFloor>().Fill("games", pieces);
        var shown = Enumerable.Range(0, 2).Select(i => new GameObject("Shown")).ToArray();
        Box(10, 0.5f, 0).AddComponent<VisibleFloor1>().Fill("floor", shown);
        // The player starts at z 20, outside both boxes, and 20 frames show that nothing happens
        // without an entry.
        runner = PlayerBox(0, 0.5f, 20);
        Run(20);
        Assert.All(pieces, piece => Assert.True(piece));
        Assert.All(shown, piece => Assert.False(piece.activeSelf));

        runner.transform.position = new Vector3(0, 0.5f, 0);
        Run(50);
        // One second after entering, one of the three pieces has been removed.
        Assert.Equal(2, pieces.Count(piece => piece));
        runner.transform.position = new Vector3(10, 0.5f, 0);
        Run(1);
        // The shown pieces are active only while the player is in the second box, and hidden again
        // one frame after it leaves.
        Assert.All(shown, piece => Assert.True(piece.activeSelf));
        runner.transform.position = new Vector3(0, 0.5f, 20);
        Run(1);
        Assert.All(shown, piece => Assert.False(piece.activeSelf));
    }

    [Fact]
    public void A_trap_freezes_the_players_Move_for_its_time()
    {
        var move = Runner<Move>();
        Box(0, 0.5f, 0).AddComponent<Trap>();
        Run(2);
        Assert.False(move.enabled);
        int frames = 0;
        // Counts frames until Move comes back on, stopping at 30 so a Move that stays off fails
        // the range check instead of looping forever.
        while (!move.enabled && frames < 30)
        {
            Run(1);
            frames++;
        }
        Assert.InRange(frames, 9, 12);
    }

    [Fact]
    public void Winds_push_the_player_only_while_it_is_inside()
    {
        var body = new GameObject("Player");
        body.AddComponent<CharacterController>();
        body.AddComponent<Player>();
        Box(0, 0, 0, width: 20, length: 20).AddComponent<Wind>().Fill("player", body);
        // Both winds cover 20 by 20 at the origin. Together they leave the body near x +7 and z -7
        // after one second.
        Box(0, 0, 0, width: 20, length: 20).AddComponent<WindUP>().Fill("player", body).center = CenterMassValue.Left;
        Run(50);
        Assert.InRange(At(body.transform).x, 6.6f, 7.1f);
        Assert.InRange(At(body.transform).z, -7.1f, -6.6f);
        body.transform.position = new Vector3(0, 50, 0);
        Run(1);
        // One frame at y 50 lets the exit register, and the position must then not change for 10
        // frames.
        Vector3 outside = At(body.transform);
        Run(10);
        Assert.Equal(outside, At(body.transform));
    }

    [Fact]
    public void A_portal_moves_its_object_on_entry_and_on_exit()
    {
        var carried = new GameObject("Carried");
        Box(0, 0.5f, 0).AddComponent<TriggerPortal>().Fill("objPort", carried);
        runner = PlayerBox(0, 0.5f, 0);
        Run(2);
        // Entry moves the carried object to (0, 2, -45). It is reset to zero so the test can see
        // that leaving the box moves it there again.
        Assert.Equal(new Vector3(0, 2, -45), At(carried.transform));
        carried.transform.position = Vector3.zero;
        runner.transform.position = new Vector3(0, 0.5f, 20);
        Run(2);
        Assert.Equal(new Vector3(0, 2, -45), At(carried.transform));
    }

    [Fact]
    public void Only_a_key_pauses_the_key_trigger()
    {
        var canvas = new GameObject("KeyMenu").AddComponent<Canvas>();
        canvas.enabled = false;
        Box(0, 0.5f, 0).AddComponent<TriggerEnemyTegKey>().Fill("canvas", canvas);
        // A solid box without Key overlapping the trigger leaves the canvas hidden and time
        // running.
        Box(0, 0.5f, 0.5f, trigger: false);
        Run(1);
        Assert.False(canvas.enabled);
        Assert.Equal(1, Time.timeScale);
        Box(0, 0.5f, -0.5f, trigger: false).AddComponent<Key>();
        Run(1);
        Assert.True(canvas.enabled);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void The_bonus_trigger_saves_its_flag_and_a_bigball_at_the_finish_turns_playerBig_off()
    {
        var playerBig = new GameObject("PlayerBig");
        Box(0, 0.5f, 0).AddComponent<finish>().Fill("playerBig", playerBig);
        Box(10, 0.5f, 0).AddComponent<TriggerBonuseLevel>();
        // A player at z 0.5 overlaps the finish, yet playerBig stays on. It turns off only after
        // the Bigball box arrives.
        PlayerBox(0, 0.5f, 0.5f);
        Run(1);
        Assert.True(playerBig.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("ValueBonuseLevel"));
        Box(0, 0.5f, -0.5f, trigger: false).AddComponent<Bigball>();
        // This second player enters the bonus trigger at x 10, which is expected to save 1 under
        // ValueBonuseLevel.
        PlayerBox(10, 0.5f, 0);
        Run(1);
        Assert.False(playerBig.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("ValueBonuseLevel"));
    }

    [Fact]
    public void Menu_scenery_comes_back_and_controller_contacts_are_logged()
    {
        var scenery = Spawn<RemoveGameObjMenu>();
        scenery.transform.position = new Vector3(3, -8, 7);
        Runner<Move>();
        player.AddComponent<OnKinematic>();
        var log = new StringWriter();
        var console = Console.Out;
        // Console output is captured for the 10 frames and restored in finally even if Run throws,
        // so later tests write to the usual console.
        Console.SetOut(log);
        try
        {
            Run(10);
        }
        finally
        {
            Console.SetOut(console);
        }
        // Scenery moved to (3, -8, 7) is expected back at x 0, with y from 2 to 4 and a
        // whole-number z between -49 and -15.
        Vector3 back = At(scenery);
        Assert.Equal(0f, back.x);
        Assert.InRange(back.y, 2f, 4f);
        Assert.InRange(back.z, -49f, -15f);
        Assert.Equal(MathF.Round(back.z), back.z);
        // One logged contact per frame, so 10 frames must give 10 marker matches.
        Assert.Equal(10, Regex.Matches(log.ToString(), "asdasd").Count);
    }
}
