using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ControllerTests : SceneTest
{
    [Fact]
    public void Move_runs_on_keys_and_on_tilt()
    {
        var move = Runner<Move>();
        Input.SetAxis("Vertical", 1);
        Run(50);
        // The range brackets the inspector speed 5.6 checked below, so these 50 frames should come
        // to about one second of travel.
        Assert.InRange(player.transform.position.z, 5.3f, 5.8f);
        Assert.Equal(0.5f, player.transform.position.y, 3);

        move.inputValue = 0;
        Input.acceleration = new Vector3(0.5f, 0.25f, 0);
        Run(50);
        // From about z 5.5, tilt x 0.5 should add 2.6 to 3 on x, and tilt y 0.25 about half as
        // much on z.
        Assert.InRange(player.transform.position.x, 2.6f, 3f);
        Assert.InRange(player.transform.position.z, 6.6f, 7.3f);
    }

    [Fact]
    public void CrazeMove_turns_tilt_y_into_x_and_minus_x_into_z()
    {
        Runner<CrazeMove>().inputValue = 0;
        Input.acceleration = new Vector3(0.5f, 0.25f, 0);
        Run(50);
        Assert.InRange(player.transform.position.x, 1.2f, 1.6f);
        Assert.InRange(player.transform.position.z, -3f, -2.6f);
    }

    [Fact]
    public void MoveGun_shoots_a_copy_that_opens_the_door_of_the_target_it_reaches()
    {
        var template = Box(0, 3, -30);
        template.AddComponent<MoveNewGun>();
        Runner<MoveGun>().Fill("Gun", template);
        var door = new GameObject("Door");
        var otherDoor = new GameObject("OtherDoor");
        Box(0, 0.5f, 10).AddComponent<TargetShoot>().Fill("door", door);
        Box(5, 0.5f, 10).AddComponent<TargetShoot>().Fill("door", otherDoor);

        Input.SetButton("Jump", true);
        Run(1);
        var shot = Host.objects.Single(o => o.name == "Box(Clone)");
        Assert.Equal(1f, shot.transform.position.z, 3);
        Run(2);
        Input.SetButton("Jump", false);
        // The press fired one copy; two more frames with Jump held add none, since the stub's
        // GetButtonDown is true only in the frame after the press.
        Assert.Single(Host.objects, o => o.name == "Box(Clone)");
        Run(60);
        Assert.True(shot.transform.position.z > 10);
        // Assert.False on a GameObject uses the stub's bool conversion, which is false once the
        // object is destroyed: the door whose target sits at x 0 is gone, and the one at x 5
        // stays.
        Assert.False(door);
        Assert.True(otherDoor);
        Assert.Equal(-30f, template.transform.position.z);
    }

    [Fact]
    public void MoveGun_on_tilt_fires_only_when_a_touch_ends()
    {
        var template = Box(0, 3, -30);
        template.AddComponent<MoveNewGun>();
        Runner<MoveGun>().Fill("Gun", template).inputValue = 0;
        Input.SetButton("Jump", true);
        Run(1);
        Input.touches = new[] { new Touch { phase = TouchPhase.Moved } };
        Run(1);
        // In tilt mode neither the held Jump nor a Moved touch fires; only an Ended touch does.
        Assert.DoesNotContain(Host.objects, o => o.name == "Box(Clone)");
        Input.touches = new[] { new Touch { phase = TouchPhase.Ended } };
        Run(1);
        Assert.Single(Host.objects, o => o.name == "Box(Clone)");
    }

    [Fact]
    public void MovePlayerVertical_shows_its_image_on_the_strip_and_loses_off_it()
    {
        PlayerPrefs.SetInt("Live", 3);
        var image = new GameObject("Image");
        Runner<MovePlayerVertical>(camZ: -100).Fill("image", image);
        player.transform.position = new Vector3(0, 0.5f, -50);
        Run(1);
        Assert.False(image.activeSelf);
        player.transform.position = new Vector3(0, 0.5f, -40);
        Run(1);
        Assert.True(image.activeSelf);
        player.transform.position = new Vector3(0, 0.5f, 33);
        Run(1);
        Assert.False(image.activeSelf);
        Assert.False(menu.enabled);
        player.transform.position = new Vector3(6, 0.5f, 33);
        Run(1);
        AssertLoss(3);
    }

    [Fact]
    public void SettingMove_reloads_the_level_on_a_fall_without_costing_lives()
    {
        PlayerPrefs.SetInt("Live", 3);
        // A box 10 wide and 12 long: after 50 frames the player near (4, 4) is still on it, and
        // only the next 100 frames bring the fall.
        Box(0, -0.5f, 0, trigger: false, width: 10, length: 12);
        var practice = new GameObject("Player");
        practice.transform.position = new Vector3(0, 0.5f, 0);
        practice.AddComponent<CharacterController>();
        practice.AddComponent<SettingMove>();
        practice.SendMessage("OnLevelWasLoaded", 7);
        Input.SetAxis("Horizontal", 1);
        Input.SetAxis("Vertical", 1);
        Run(50);
        Assert.InRange(practice.transform.position.x, 3.8f, 4.1f);
        Assert.InRange(practice.transform.position.z, 3.8f, 4.1f);
        Assert.Equal(0, Loaded.buildIndex);
        Run(100);
        // The reload uses 7, the index given to OnLevelWasLoaded; before the fall the recorded
        // index was still the default 0.
        Assert.Equal(7, Loaded.buildIndex);
        Assert.Equal(3, Live);
    }

    [Fact]
    public void The_saved_speed_setting_moves_the_controllers()
    {
        var ui = Ui();
        ui.MoveSpeedValue(3);
        var slider = new GameObject("Slider").AddComponent<UnityEngine.UI.Slider>();
        new GameObject("Setting").AddComponent<Setting>().Fill("slider", slider);
        Runner<Move>();
        Input.SetAxis("Vertical", 1);
        Run(50);
        Assert.Equal(3f, slider.value);
        // The slider reads back the saved 3, and the same 50 frames now cover about 3 units
        // instead of about 5.6.
        Assert.InRange(player.transform.position.z, 2.8f, 3.1f);
    }

    [Fact]
    public void A_saved_speed_of_zero_keeps_the_inspector_speed()
    {
        PlayerPrefs.SetFloat("MoveSpeed", 0);
        var move = Runner<Move>();
        Run(1);
        Assert.Equal(5.6f, move.moveSpeed);
    }

    [Theory]
    [InlineData(typeof(Move))]
    [InlineData(typeof(CrazeMove))]
    [InlineData(typeof(MoveGun))]
    [InlineData(typeof(MovePlayerVertical))]
    public void Touching_an_enemy_costs_one_life_however_long_it_lasts(Type controller)
    {
        PlayerPrefs.SetInt("Live", 3);
        Runner(controller);
        Box(0, 0.5f, 0.8f, trigger: false).AddComponent<Enemy>();
        // The enemy sits 0.8 ahead of the player from the first frame, yet twenty frames of
        // contact cost only one life.
        Run(20);
        AssertLoss(3);
    }

    [Theory]
    [InlineData(typeof(Move))]
    [InlineData(typeof(CrazeMove))]
    [InlineData(typeof(MoveGun))]
    public void Falling_below_minus_14_is_a_loss(Type controller)
    {
        PlayerPrefs.SetInt("Live", 3);
        Runner(controller);
        player.transform.position = new Vector3(30, -13.9f, 0);
        Run(5);
        AssertLoss(3);
    }

    [Theory]
    [InlineData(typeof(Move), 30, 14, true)]
    [InlineData(typeof(Move), 50, 34, false)]
    [InlineData(typeof(Move), 50, 29, true)]
    [InlineData(typeof(CrazeMove), 50, 34, false)]
    [InlineData(typeof(MoveGun), 30, 12, false)]
    [InlineData(typeof(MoveGun), 50, 29, false)]
    [InlineData(typeof(MoveGun), 50, 24, true)]
    [InlineData(typeof(MovePlayerVertical), -50, -55, true)]
    public void The_camera_catches_a_player_it_leads_by_more_than_allowed(Type controller, float camZ, float playerZ, bool lost)
    {
        PlayerPrefs.SetInt("Live", 3);
        Runner(controller, camZ);
        player.transform.position = new Vector3(0, 0.5f, playerZ);
        Run(1);
        // For Move the limit is not one fixed gap: a camera 16 ahead at z 30 catches the player,
        // but the same gap at z 50 does not.
        Assert.Equal(lost, menu.enabled);
        Assert.Equal(lost ? 2 : 3, Live);
    }

    [Fact]
    public void The_player_pushes_a_loose_body_and_zero_scales_its_rise()
    {
        Runner<Move>().zero = 0.5f;
        var loose = Box(0, 0.5f, 0.8f, trigger: false).AddComponent<Rigidbody>();
        var pinned = Box(0, 0.5f, -0.8f, trigger: false).AddComponent<Rigidbody>();
        pinned.isKinematic = true;
        Run(1);
        Vector3 v = loose.velocity;
        Assert.True(v.y < 0);
        // Doubling v.y undoes zero = 0.5, and the undone push must have length 8/2.1, about 3.81;
        // the kinematic body at z -0.8 gets no velocity.
        Assert.Equal(8f / 2.1f, new Vector3(v.x, v.y * 2, v.z).magnitude, 3);
        Assert.Equal(0f, pinned.velocity.magnitude);
    }

    [Fact]
    public void A_paused_game_moves_nothing()
    {
        Runner<Move>();
        cam.AddComponent<MoveCam>();
        Input.SetAxis("Vertical", 1);
        Run(1);
        Time.timeScale = 0;
        Vector3 playerAt = player.transform.position, camAt = cam.transform.position;
        // With timeScale 0 the stub's deltaTime is 0, so neither the player nor the camera may
        // move along z.
        Run(20);
        Assert.Equal(playerAt.z, player.transform.position.z);
        Assert.Equal(camAt.z, cam.transform.position.z);
    }
}
