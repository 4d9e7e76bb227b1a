/*
 * Hides a lock image on Start once the saved "Level" progress reaches value (2 by default), and
 * shows it otherwise.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class LockButton : MonoBehaviour
{

  [SerializeField] private UnityEngine.UI.Image image;
  
   public int value = 2;

   
   private void Start()
   {
      
      if (PlayerPrefs.GetInt("Level") >= value)
      {
           image.enabled = false;
      }
      else
      {
         image.enabled = true;    
      }
      
   }

   
   private void Update()
   {

      

   }


  
}
