using UnityEngine;

/// <summary>
/// Marker component that TriggerEnemyTegKey looks for on colliders.
/// </summary>
public class Key : MonoBehaviour
{
    
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }
}
