// Plays the host's part for the first level: builds the objects its scene would hold from the real
// scripts in src/, runs frames with the Vertical axis held, then presses NextLevel on the win canvas.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Adds an axis-aligned box collider centred on position and spanning size, solid unless
    /// isTrigger is set.
    /// </summary>
    static GameObject Box(string name, Vector3 position, Vector3 size, bool isTrigger = false)
    {
        var box = new GameObject(name);
        box.transform.position = position;
        var collider = box.AddComponent<Collider>();
        collider.size = size;
        collider.isTrigger = isTrigger;
        return box;
    }

    static void Main()
    {
        PlayerPrefs.SetInt("Live", 3);
        PlayerPrefs.SetInt("Level", 1);

        // Top face at y 0 (centre -0.5, height 1), reaching z -10 to 50, so the player's unit box
        // at y 0.5 starts resting on it.
        Box("Ground", new Vector3(0, -0.5f, 20), new Vector3(10, 1, 60));
        var cam = new GameObject("Main Camera");
        cam.transform.position = new Vector3(0, 5, -10);
        cam.AddComponent<MoveCam>();

        var menuInGame = new GameObject("MenuInGame").AddComponent<Canvas>();
        var winCanvas = new GameObject("Win").AddComponent<Canvas>();
        var pauseButton = new GameObject("PauseButton").AddComponent<Button>();

        var player = new GameObject("Player");
        player.transform.position = new Vector3(0, 0.5f, 0);
        player.AddComponent<CharacterController>();
        player.AddComponent<Player>();
        // Fill sets each field by reflection and returns the component for chaining; a field name
        // the class lacks makes SetValue throw.
        player.AddComponent<Move>().Fill("_cam", cam).Fill("_player", player).Fill("menuInGame", menuInGame).Fill("button", pauseButton);

        // The player's unit box overlaps this trigger once its z passes 39, since the two
        // half-depths of 0.5 add to 1.
        Box("Goal", new Vector3(0, 1, 40), new Vector3(10, 2, 1), isTrigger: true)
            .AddComponent<Trigger>().Fill("canvas", winCanvas).nextLevelLocked = 2;
        var ui = new GameObject("UI").AddComponent<UIMenu>().Fill("menu", menuInGame).Fill("win", winCanvas);

        // Host.Frame never sends OnLevelWasLoaded, so it is delivered here with level 1 to every
        // script on both objects.
        foreach (var gameObject in new[] { player, ui.gameObject }) gameObject.SendMessage("OnLevelWasLoaded", 1);
        Input.SetAxis("Vertical", 1);
        int frames = 0;
        // Behaviour.enabled starts true, so the loop gets past one frame only if scripts turn both
        // canvases off; then it runs until either comes on, or for 2000 frames (40 s at 0.02).
        do
        {
            Host.Frame(0.02f);
            frames++;
        } while (!winCanvas.enabled && !menuInGame.enabled && frames < 2000);

        Console.WriteLine($"frames run: {frames}");
        Console.WriteLine($"player z: {player.transform.position.z:0.00}");
        Console.WriteLine($"canvas shown: {(winCanvas.enabled ? "win" : menuInGame.enabled ? "in-game menu" : "none")}");
        Console.WriteLine($"saved Level: {PlayerPrefs.GetInt("Level")}, saved Live: {PlayerPrefs.GetInt("Live")}");
        ui.NextLevel();
        Console.WriteLine($"NextLevel asked for scene {SceneManager.GetActiveScene().buildIndex}");
    }
}
