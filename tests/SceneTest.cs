// The host's part for the tests: builds the objects a scene would hold and runs frames.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base class for scene tests. Its fields hold the objects that Runner and Ui build, so tests and
/// AssertLoss can check them afterwards.
/// </summary>
public abstract class SceneTest
{
    protected GameObject cam, player;
    protected Canvas menu, win;
    protected Button button;

    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts from a reset host.
    /// </summary>
    protected SceneTest() => Host.Reset();

    protected static int Live => PlayerPrefs.GetInt("Live");
    protected static Scene Loaded => SceneManager.GetActiveScene();

    protected static void Run(int frames)
    {
        // Each frame advances 0.02 s, so 50 frames make one simulated second.
        for (int i = 0; i < frames; i++) Host.Frame(0.02f);
    }

    protected static GameObject Box(float x, float y, float z, bool trigger = true, float width = 1, float length = 1)
    {
        var box = new GameObject("Box");
        box.transform.position = new Vector3(x, y, z);
        var collider = box.AddComponent<Collider>();
        collider.isTrigger = trigger;
        collider.size = new Vector3(width, 1, length);
        return box;
    }

    protected static GameObject PlayerBox(float x, float y, float z)
    {
        // The box is solid rather than a trigger, so it acts as the object entering trigger zones.
        var box = Box(x, y, z, trigger: false);
        box.AddComponent<Player>();
        return box;
    }

    /// <summary>Ground, a camera at camZ, the in-game menu and its button, and a player on the ground driven by the controller.</summary>
    protected MonoBehaviour Runner(Type controller, float camZ = -5)
    {
        // The ground is 40 wide and 200 long, centred at z 20 with its top at y 0, so it reaches
        // from z -80 to 120.
        Box(0, -0.5f, 20, trigger: false, width: 40, length: 200);
        cam = new GameObject("Camera");
        cam.transform.position = new Vector3(0, 5, camZ);
        menu = new GameObject("Menu").AddComponent<Canvas>();
        menu.enabled = false;
        button = new GameObject("Button").AddComponent<Button>();
        player = new GameObject("Player");
        player.transform.position = new Vector3(0, 0.5f, 0);
        player.AddComponent<CharacterController>();
        player.AddComponent<Player>();
        var runner = ((MonoBehaviour)player.AddComponent(controller)).Fill("_cam", cam).Fill("_player", player).Fill("menuInGame", menu).Fill("button", button);
        // Only MovePlayerVertical also gets an image object.
        return runner is MovePlayerVertical ? runner.Fill("image", new GameObject("Image")) : runner;
    }

    protected T Runner<T>(float camZ = -5) where T : MonoBehaviour => (T)Runner(typeof(T), camZ);

    /// <summary>A UIMenu with its menu and win canvases.</summary>
    protected UIMenu Ui() =>
        new GameObject("UI").AddComponent<UIMenu>().Fill("menu", menu = new GameObject("Menu").AddComponent<Canvas>()).Fill("win", win = new GameObject("Win").AddComponent<Canvas>());

    protected void AssertLoss(int lives)
    {
        // A loss means one life fewer than given, time stopped, the menu shown and the in-game
        // button disabled.
        Assert.Equal(lives - 1, Live);
        Assert.Equal(0, Time.timeScale);
        Assert.True(menu.enabled);
        Assert.False(button.enabled);
    }
}
