using UnityEngine;

/// <summary>
/// Marker component; the player controllers end the run when they touch an object that carries it.
/// </summary>
public class Enemy : MonoBehaviour
{
    
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }
}
