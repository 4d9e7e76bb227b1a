/*
 * Ping-pongs the object along its local x at movePos units per second. It turns at world x posOne
 * (4) and posTwo (−4).
 */
using UnityEngine;

public class MoveEnemy : MonoBehaviour
{
    public float movePos = 3f;
    private float value = 1f;
    public float posOne = 4;
    public float posTwo = -4;

    void Start()
    {
        
    }

    void Update()
    {
        // Direction only flips once the bound is passed, so the object overshoots each limit by at
        // most one frame's step.
        if(transform.position.x > posOne)
        {
            value = -1;
        }

        if(transform.position.x < posTwo)
        {
            value = 1;
        }

        transform.Translate(value * movePos * Time.deltaTime,0,0);
    }
}
