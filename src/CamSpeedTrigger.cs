/*
 * Sets the camera mover's speed every frame, adding a boost once the player enters this trigger.
 * The boost depends on the player's Move speed and input mode. Nothing here sets value back to
 * false, so the boost stays on after the first entry.
 */
using UnityEngine;

public class CamSpeedTrigger : MonoBehaviour
{
    [SerializeField] private GameObject game;
    [SerializeField] private GameObject play;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    float pos;
    int enterPlayer;
    bool value;
    private void OnTriggerEnter(Collider other)
    {
        if(enterPlayer <= 0 && other.gameObject.GetComponent<Player>() != null)
        {
            value = true;
        }
    }
    // Update is called once per frame
    void Update()
    {
        MoveCamOnTRIGGER moveCamOnTRIGGER = game.GetComponent<MoveCamOnTRIGGER>();

        if(value == true)
        {
            Move playerMove = play.GetComponent<Move>();
            if (playerMove.inputValue != 1)
            {
                // Tilt mode: with moveSpeed 5.6 the boost is 5.6 / 3.7 ≈ 1.51, so the camera runs
                // at about 2.91 units per second.
                pos = playerMove.moveSpeed / 3.7f;

            }
            else
            {
                // Keyboard mode: 5.6 − 3.5 = 2.1, so the camera runs at 3.5.
                pos = playerMove.moveSpeed - 3.5f;
            }
        }
        else
        {
            pos = 0f;
        }
        moveCamOnTRIGGER.moveSpeed = 1.4f + pos;
    }
}
