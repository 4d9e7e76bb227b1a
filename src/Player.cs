/*
 * Marker component; other scripts identify the player by checking a collider's object for it.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }
}
