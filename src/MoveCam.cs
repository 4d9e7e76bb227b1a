/*
 * Moves the object forward along its local z at moveSpeed units per second.
 */
using UnityEngine;

public class MoveCam : MonoBehaviour
{
    public float moveSpeed = 1.6f;

    void Start()
    {
        
    }

    
    void Update()
    {
        transform.Translate(0, 0,moveSpeed *  Time.deltaTime);
    }
}
