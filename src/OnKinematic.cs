/*
 * Each time this object's CharacterController hits a collider, logs a fixed message and keeps that
 * contact in colliderHit.
 */
using UnityEngine;

public class OnKinematic : MonoBehaviour
{
    private ControllerColliderHit colliderHit;

    void Start()
    {
        
    }

    
    void Update()
    {
        
    }

    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        Debug.Log("asdasd");
        colliderHit = hit;
        if (hit.gameObject.GetComponent<Trigger>() != null)
        {
            
        }
    }
}
