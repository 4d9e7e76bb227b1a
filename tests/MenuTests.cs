/*
 * Checks the UIMenu level, life and ad flow and the goal Trigger through the SceneTest host. Each
 * test seeds the PlayerPrefs keys "Level" and "Live" and builds the UI or trigger objects. It then
 * calls a menu method directly, by SendMessage or by reflection, and reads back the saved values,
 * Time.timeScale, the canvas flags and the active scene. A rewarded ad is made ready with a chosen
 * ShowResult before the call that shows it, so each test fixes the ad's outcome.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// Builds a hidden win canvas and a trigger box at the player's spawn point. The first test
    /// expects nextLevelLocked to become the saved level, and the canvas starts off so the test can
    /// see the trigger turn it on.
    /// </summary>
    static Canvas Goal(int nextLevelLocked)
    {
        var canvas = new GameObject("Win").AddComponent<Canvas>();
        canvas.enabled = false;
        // Fill returns the component, so nextLevelLocked can be set on the same line.
        Box(0, 0.5f, 0).AddComponent<Trigger>().Fill("canvas", canvas).nextLevelLocked = nextLevelLocked;
        return canvas;
    }

    [Fact]
    public void The_goal_unlocks_the_next_level_and_NextLevel_loads_it()
    {
        PlayerPrefs.SetInt("Level", 1);
        var goalCanvas = Goal(2);
        PlayerBox(0, 0.5f, 0);
        // One frame lets the player box that overlaps the goal fire the trigger: the saved level
        // goes from 1 to 2, time stops and the win canvas shows.
        Run(1);
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(goalCanvas.enabled);

        var open = new GameObject("Lock2").AddComponent<Image>();
        var shut = new GameObject("Lock3").AddComponent<Image>();
        new GameObject("Level2").AddComponent<LockButton>().Fill("image", open);
        // Level3's button is given value 3, above the saved level 2, so its lock image must stay
        // on while Level2's is hidden.
        new GameObject("Level3").AddComponent<LockButton>().Fill("image", shut).value = 3;
        var ui = Ui();
        // Sends the level-loaded callback with index 1, then one frame lets the lock buttons
        // update.
        ui.gameObject.SendMessage("OnLevelWasLoaded", 1);
        Run(1);
        Assert.False(open.enabled);
        Assert.True(shut.enabled);
        ui.NextLevel();
        Assert.Equal(2, Loaded.buildIndex);
        ui.ResetLevels();
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void The_goal_never_lowers_the_saved_level()
    {
        PlayerPrefs.SetInt("Level", 5);
        // The saved level 5 is above this goal's 2, so after the player reaches it the value must
        // still be 5.
        Goal(2);
        PlayerBox(0, 0.5f, 0);
        Run(1);
        Assert.Equal(5, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void Level_select_loads_the_unlocked_levels()
    {
        PlayerPrefs.SetInt("Level", 11);
        PlayerPrefs.SetInt("Live", 1);
        var ui = Ui();
        ui.Level1();
        Assert.Equal(1, Loaded.buildIndex);
        ui.Level10();
        Assert.Equal(10, Loaded.buildIndex);
        ui.Level11();
        Assert.Equal(11, Loaded.buildIndex);
        // Choosing unlocked levels with one life is expected to leave that life unspent.
        Assert.Equal(1, Live);
    }

    [Theory]
    [InlineData("Level2")]
    [InlineData("Level12")]
    public void A_locked_level_loads_nothing(string level)
    {
        PlayerPrefs.SetInt("Level", 1);
        PlayerPrefs.SetInt("Live", 1);
        // Calls the level method by name. With saved level 1, both Level2 and Level12 are locked,
        // so no scene becomes active and Loaded stays the default Scene.
        typeof(UIMenu).GetMethod(level).Invoke(Ui(), null);
        Assert.Equal(default, Loaded);
    }

    [Fact]
    public void Without_lives_a_late_level_asks_for_the_ad_and_still_loads()
    {
        PlayerPrefs.SetInt("Level", 30);
        Advertisement.SetReady("rewardedVideo", ShowResult.Finished);
        var ui = Ui();
        // Live is not set in this test. Level20 is expected to add 2 lives from the finished ad
        // and still load level 20.
        ui.Level20();
        Assert.Equal(20, Loaded.buildIndex);
        Assert.Equal(2, Live);
        PlayerPrefs.SetInt("Live", 0);
        // No new SetReady comes before this call, and level 30 is expected to load with the count
        // still at 0.
        ui.Level30();
        Assert.Equal(30, Loaded.buildIndex);
        Assert.Equal(0, Live);
    }

    [Fact]
    public void The_pause_menu_costs_one_life_and_its_buttons_reload_or_leave()
    {
        PlayerPrefs.SetInt("Live", 3);
        var ui = Ui();
        var pause = new GameObject("Pause");
        var pauseButton = pause.AddComponent<Button>();
        var value = pause.AddComponent<SeeMenuInGameValue>();
        ui.gameObject.SendMessage("OnLevelWasLoaded", 4);
        Run(1);
        Assert.False(menu.enabled);
        Assert.False(win.enabled);

        // Starting from 3 lives, this sequence of calls is expected to cost exactly one life,
        // ending at 2 with time stopped, the menu shown and the pause button disabled.
        ui.SeeMenuInGame();
        value.Value();
        ui.SeeMenuInGame();
        Assert.Equal(2, Live);
        Assert.Equal(0, Time.timeScale);
        Assert.True(menu.enabled);
        Assert.False(pauseButton.enabled);

        ui.ResetThisLevel();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(4, Loaded.buildIndex);
        ui.GoMenu();
        Assert.Equal("Menu", Loaded.name);
    }

    [Fact]
    public void Reset_without_lives_asks_for_the_ad_and_reloads()
    {
        var ui = Ui();
        ui.gameObject.SendMessage("OnLevelWasLoaded", 12);
        Advertisement.SetReady("rewardedVideo", ShowResult.Finished);
        // Time is stopped first so the test can show that the reset restarts it. Live is not set,
        // and the finished ad adds 2 before level 12 reloads.
        Time.timeScale = 0;
        ui.ResetThisLevel();
        Assert.Equal(2, Live);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(12, Loaded.buildIndex);
    }

    [Fact]
    public void A_finished_rewarded_ad_adds_two_lives()
    {
        PlayerPrefs.SetInt("Live", 1);
        var ads = new GameObject("Ads").AddComponent<ButtonAds>();
        var ui = Ui();
        Run(1);
        Assert.NotNull(Advertisement.gameId);
        Advertisement.SetReady("rewardedVideo", ShowResult.Finished);
        // Each finished ad adds 2 lives: 1 becomes 3 through ButtonAds, then 5 through UIMenu.
        // SetReady is repeated before each show.
        ads.ShowRewardedAd();
        Assert.Equal(3, Live);
        Advertisement.SetReady("rewardedVideo", ShowResult.Finished);
        ui.ShowRewardedAd();
        Assert.Equal(5, Live);
    }

    [Theory]
    [InlineData(false, ShowResult.Skipped)]
    [InlineData(false, ShowResult.Failed)]
    [InlineData(false, null)]
    [InlineData(true, ShowResult.Skipped)]
    [InlineData(true, ShowResult.Failed)]
    public void An_unfinished_or_missing_ad_adds_no_lives(bool fromMenu, ShowResult? result)
    {
        PlayerPrefs.SetInt("Live", 1);
        // A null result leaves the ad never made ready, which covers the missing-ad case from both
        // callers.
        if (result is ShowResult set) Advertisement.SetReady("rewardedVideo", set);
        if (fromMenu) Ui().ShowRewardedAd();
        else new GameObject("Ads").AddComponent<ButtonAds>().ShowRewardedAd();
        Assert.Equal(1, Live);
    }

    [Fact]
    public void Menu_buttons_load_their_scenes_quit_and_open_the_policy()
    {
        var ui = Ui();
        foreach (var (button, scene) in new[] { ("Normal", "Normal"), ("Hard", "Hard"), ("Epic", "Epic"), ("LevelMenu", "LevelMenu"),
                     ("Setting", "Setting"), ("Back", "Menu"), ("GoogleEbaniyPidor", "GooglePidor") })
        {
            typeof(UIMenu).GetMethod(button).Invoke(ui, null);
            Assert.Equal(scene, Loaded.name);
        }
        ui.Exit();
        Assert.True(Application.quitRequested);
        ui.PPLOLOMG();
        Assert.Equal("https://studio.example/privacy-policy", Application.openedURL);
    }
}
