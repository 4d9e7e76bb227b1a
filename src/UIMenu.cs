/*
 * Drives menu and in-game buttons: it loads scenes by name or build index, pauses behind an
 * in-game menu, and keeps two PlayerPrefs integers, "Level" as progress and "Live" as a lives
 * count. Opening the in-game menu costs one life, a finished rewarded ad adds two, and levels 11
 * to 30 offer an ad when lives are 0 or below. The current build index comes from OnLevelWasLoaded
 * and is what ResetThisLevel reloads and NextLevel advances from. Time.timeScale goes to 0 on
 * pause and back to 1 before most scene loads.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;


public class UIMenu : MonoBehaviour
{

    /// <summary>
    /// Both canvases start hidden in Start; menu also serves as the guard that stops SeeMenuInGame
    /// from charging twice.
    /// </summary>
    [SerializeField] private Canvas menu;
    [SerializeField] private Canvas win;
    /// <summary>
    /// Build index of the last loaded scene, written by OnLevelWasLoaded; it stays 0 until that
    /// message arrives, so NextLevel would then load index 1.
    /// </summary>
    private int _thisLevel;

    private string gameId = "YOUR_GAME_ID";
    
    /// <summary>
    /// Ads are initialized here so the rewarded placement can become ready before ShowRewardedAd
    /// checks it.
    /// </summary>
    private void Start()
    {
        Advertisement.Initialize(gameId);
        menu.enabled = false;
        win.enabled = false;
        
    }

    /// <summary>
    /// Unity calls this after a scene loads, passing its build index; the log prints the previous
    /// value because it runs before the assignment.
    /// </summary>
    private void OnLevelWasLoaded(int level)
    {
        Debug.Log(_thisLevel);
        _thisLevel = level;
    }

     /// <summary>
     /// Reloads the current level from the pause or end screen; timeScale goes back to 1 first
     /// because SeeMenuInGame set it to 0 and the value carries across scene loads.
     /// </summary>
     public void ResetThisLevel()
    {
        
        if (PlayerPrefs.GetInt("Live") > 0 && _thisLevel > 10)
        {
            Time.timeScale = 1;
            SceneManager.LoadScene(_thisLevel);
        }

        // At 0 lives or fewer (SeeMenuInGame can push Live to -1), an ad is offered before the
        // reload; the reload does not wait for the ad's result.
        if (PlayerPrefs.GetInt("Live") <= 0)
        {
            ShowRewardedAd();
            Time.timeScale = 1;
            SceneManager.LoadScene(_thisLevel);
        }
        else
        {
            Time.timeScale = 1;
            SceneManager.LoadScene(_thisLevel);
            
        }
    }

     /// <summary>
     /// Leaves for the Menu scene, restoring timeScale so the menu is not frozen.
     /// </summary>
     public void GoMenu()
     {
         Time.timeScale = 1;
         SceneManager.LoadScene("Menu");
     }
     
     /// <summary>
     /// Advances by build index, so level n must sit at index n and the next one at n + 1; for
     /// example, _thisLevel 7 loads index 8.
     /// </summary>
     public void NextLevel()
     {
         SceneManager.LoadScene(_thisLevel + 1);
     }

     /// <summary>
     /// Opens the pause menu and charges one life: Live 3 becomes 2 and the game freezes at
     /// timeScale 0. The early return keeps a second press from charging again while the menu is
     /// open; Live has no floor, so 0 becomes -1.
     /// </summary>
     public void SeeMenuInGame()
     {
          if (menu.enabled == true)
          {
               return;
          }
          int live = PlayerPrefs.GetInt ("Live");
          PlayerPrefs.SetInt ("Live", live - 1);
          Time.timeScale = 0;
          menu.enabled = true;
     }

     /// <summary>
     /// Normal, Hard and Epic each load the scene with the same name.
     /// </summary>
     public void Normal()
     {
        SceneManager.LoadScene("Normal");  
     }

     public void Hard()
     {
         SceneManager.LoadScene("Hard");     
     }

     public void Epic()
     {
         SceneManager.LoadScene("Epic");     
     }

     public void LevelMenu()
    {
     SceneManager.LoadScene("LevelMenu");
    }

     public void Setting()
     {
         SceneManager.LoadScene("Setting");
     }

     /// <summary>
     /// Application.Quit has no effect in the editor.
     /// </summary>
     public void Exit()
     {
         Application.Quit();
     }

     /// <summary>
     /// Saves the passed value under "MoveSpeed"; no code here reads it back.
     /// </summary>
     public void MoveSpeedValue(float value)
     {
           
           PlayerPrefs.SetFloat("MoveSpeed", value);
     }

     public void Back()
     {
          SceneManager.LoadScene("Menu");
     }

     /// <summary>
     /// Sets progress back to 1, which leaves only Level1 loadable, since Level2 onward require
     /// "Level" at or above their own number.
     /// </summary>
     public void ResetLevels()
     {
          PlayerPrefs.SetInt ("Level", 1);
     }

     public void GoogleEbaniyPidor()
     {
          SceneManager.LoadScene("GooglePidor");
     }

     /// <summary>
     /// Opens a fixed web page in the system browser.
     /// </summary>
     public void PPLOLOMG()
     {
          Application.OpenURL("https://studio.example/privacy-policy");
     }
     
     /// <summary>
     /// Level1 loads build index 1 with no check, so it stays open after ResetLevels.
     /// </summary>
     public void Level1()
     {
          SceneManager.LoadScene(1);
     }
     /// <summary>
     /// Levels 2 to 10 load index n only when the saved "Level" is at least n; otherwise the press
     /// does nothing. With "Level" 5, Level5 loads and Level6 is ignored.
     /// </summary>
     public void Level2()
     {
          if (PlayerPrefs.GetInt("Level") >= 2)
          {
               SceneManager.LoadScene(2);
          }
          
     }
     public void Level3()
     {
          if (PlayerPrefs.GetInt("Level") >= 3)
          {
               SceneManager.LoadScene(3);
          }
     }
     public void Level4()
     {
          if (PlayerPrefs.GetInt("Level") >= 4)
          {
               SceneManager.LoadScene(4);
          }
     }
     public void Level5()
     {
          if (PlayerPrefs.GetInt("Level") >= 5)
          {
               SceneManager.LoadScene(5);
          }
     }
     public void Level6()
     {
          if (PlayerPrefs.GetInt("Level") >= 6)
          {
               SceneManager.LoadScene(6);
          }
     }
     public void Level7()
     {
          if (PlayerPrefs.GetInt("Level") >= 7)
          {
               SceneManager.LoadScene(7);
          }
     }
     public void Level8()
     {
          if (PlayerPrefs.GetInt("Level") >= 8)
          {
               SceneManager.LoadScene(8);
          }
     }
     public void Level9()
     {
          if (PlayerPrefs.GetInt("Level") >= 9)
          {
               SceneManager.LoadScene(9);
          }
     }
     public void Level10()
     {
          if (PlayerPrefs.GetInt("Level") >= 10)
          {
               SceneManager.LoadScene(10);
          }
     }
     /// <summary>
     /// Levels 11 to 30 also need unlock progress, then branch on lives. With Live 1 or more the
     /// scene loads at once. With Live 0 or below a rewarded ad is offered and the scene loads
     /// right after, without waiting for the result. Entering does not change Live.
     /// </summary>
     public void Level11()
     {
          if (PlayerPrefs.GetInt("Level") >= 11 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(11);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 11)
          {
              ShowRewardedAd();
              SceneManager.LoadScene(11);    
          }
     }
     
     public void Level12()
     {
          if (PlayerPrefs.GetInt("Level") >= 12 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(12);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 12)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(12);    
          }
     }
     
     public void Level13()
     {
          if (PlayerPrefs.GetInt("Level") >= 13 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(13);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 13)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(13);    
          }
     }

     public void Level14()
     {
          if (PlayerPrefs.GetInt("Level") >= 14 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(14);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 14)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(14);    
          }
     }
     
     public void Level15()
     {
          if (PlayerPrefs.GetInt("Level") >= 15 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(15);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 15)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(15);    
          }
     }
     
     public void Level16()
     {
          if (PlayerPrefs.GetInt("Level") >= 16 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(16);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 16)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(16);    
          }
     }
     
     public void Level17()
     {
          if (PlayerPrefs.GetInt("Level") >= 17 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(17);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 17)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(17);    
          }
     }
     
     public void Level18()
     {
          if (PlayerPrefs.GetInt("Level") >= 18 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(18);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 18)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(18);    
          }
     }
     
     public void Level19()
     {
          if (PlayerPrefs.GetInt("Level") >= 19 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(19);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 19)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(19);    
          }
     }
     
     public void Level20()
     {
          if (PlayerPrefs.GetInt("Level") >= 20 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(20);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 20)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(20);    
          }
     }
     
     public void Level21()
     {
          if (PlayerPrefs.GetInt("Level") >= 21 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(21);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 21)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(21);    
          }
     }
     
     public void Level22()
     {
          if (PlayerPrefs.GetInt("Level") >= 22 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(22);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 22)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(22);    
          }
     }
     
     public void Level23()
     {
          if (PlayerPrefs.GetInt("Level") >= 23 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(23);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 23)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(23);    
          }
     }
     
     public void Level24()
     {
          if (PlayerPrefs.GetInt("Level") >= 24 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(24);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 24)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(24);    
          }
     }
     
     public void Level25()
     {
          if (PlayerPrefs.GetInt("Level") >= 25 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(25);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 25)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(25);    
          }
     }
     
     public void Level26()
     {
          if (PlayerPrefs.GetInt("Level") >= 26 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(26);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 26)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(26);    
          }
     }
     
     public void Level27()
     {
          if (PlayerPrefs.GetInt("Level") >= 27 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(27);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 27)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(27);    
          }
     }

     public void Level28()
     {
          if (PlayerPrefs.GetInt("Level") >= 28 && PlayerPrefs.GetInt("Live") >= 1)
          {
              
               SceneManager.LoadScene(28);
          }
     
          else  if (PlayerPrefs.GetInt("Level") >= 28)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(28);    
          }
     }
     
     public void Level29()
     {
          if (PlayerPrefs.GetInt("Level") >= 29 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(29);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 29)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(29);    
          }
     }
     
     /// <summary>
     /// Level30 is the highest index these buttons reach; its gate is a saved "Level" of at least
     /// 30.
     /// </summary>
     public void Level30()
     {
          if (PlayerPrefs.GetInt("Level") >= 30 && PlayerPrefs.GetInt("Live") >= 1)
          {
               SceneManager.LoadScene(30);
          }

          else  if (PlayerPrefs.GetInt("Level") >= 30)
          {
               ShowRewardedAd();
               SceneManager.LoadScene(30);    
          }
     }

    
     /// <summary>
     /// Shows the placement only if Unity Ads reports it ready; otherwise it returns without a
     /// callback, so no lives are added.
     /// </summary>
     public void ShowRewardedAd()
     {

        
        if(Advertisement.IsReady("rewardedVideo"))
       {
         // The result arrives later through HandleShowResult, after the calling method has already
         // moved on.
         var options = new ShowOptions { resultCallback = HandleShowResult };
         Advertisement.Show("rewardedVideo", options);
       }
      
      
     }
    
     /// <summary>
     /// Only a Finished result grants lives; Skipped and Failed just log.
     /// </summary>
     private void HandleShowResult(ShowResult result)
     {
      switch (result)
     {
         case ShowResult.Finished:
             Debug.Log("The ad was successfully shown.");
             if (result == ShowResult.Finished)
             {
               // Adds two lives to the stored count: Live -1 becomes 1, and a missing key reads as
               // 0 and becomes 2.
               int live = PlayerPrefs.GetInt ("Live");
               PlayerPrefs.SetInt ("Live", live + 2);
             }
             break;
         case ShowResult.Skipped:
             Debug.Log("The ad was skipped before reaching the end.");
             break;
         case ShowResult.Failed:
             Debug.LogError("The ad failed to be shown.");
             break;
     }
     }
    
}
