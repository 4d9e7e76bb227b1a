/*
 * Initializes Unity Ads on Start; ShowRewardedAd plays the "rewardedVideo" placement only if it is
 * ready, and HandleShowResult adds 2 to the saved "Live" count when the ad finishes, only logging
 * on a skip or a failure.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ButtonAds : MonoBehaviour
{
   private string gameId = "YOUR_GAME_ID";
   
   public void Start()
   {
     Advertisement.Initialize(gameId);
   }

   public void ShowRewardedAd()
   {
     if(Advertisement.IsReady("rewardedVideo"))
       {
         var options = new ShowOptions { resultCallback = HandleShowResult };
         Advertisement.Show("rewardedVideo", options);
       }
   }
    
   private void HandleShowResult(ShowResult result)
   {
     switch (result)
     {
         case ShowResult.Finished:
             Debug.Log("The ad was successfully shown.");
             if (result == ShowResult.Finished)
             {
                // A missing "Live" key reads as 0, so a first reward stores 2.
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
