using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Turns the camera on game backward at 4 per second after the player enters, then forward again 10
/// seconds after exit.
/// </summary>
public class MoveCamAndRevers : MonoBehaviour
{
    [SerializeField] private GameObject game;
    bool value = false;
    float pos;
   
    int enterPlayer;

    private void OnTriggerEnter(Collider other)
    {
        // enterPlayer turns 1 on the player's exit, so only the first entry reverses the camera.
        if(enterPlayer <= 0 &&other.gameObject.GetComponent<Player>() != null)
        {
            value = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.GetComponent<Player>() != null)
        {
            enterPlayer = 1;
            // Each exit of the player starts another 10-second timer; each one ends by setting value false.
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(10f);
        value = false;

    }
    void Update()
    {
        MoveCamOnTRIGGER moveCam = game.GetComponent<MoveCamOnTRIGGER>();
        if(value == true)
        {
            pos = -1f;
            
        }
        else
        {
            pos = 1f;
        }
        // Written every frame, so it overrides other scripts setting this camera's speed.
        moveCam.moveSpeed = 4f * pos;
    }
}
