/*
 * Spins the object around its local y axis at rotatioPos × moveSpeed degrees per second, which is
 * 45 by default. A negative rotatioPos reverses the spin.
 */
using UnityEngine;

public class RotationMove : MonoBehaviour
{
    public float moveSpeed = 45f;
    public float rotatioPos = 1f;
    void Start()
    {
        
    }

    
    void Update()
    {
        transform.Rotate(0, rotatioPos * moveSpeed * Time.deltaTime, 0);
    }
}
