/*
 * Moves the object along its local z at derectory × moveSpeed units per second, and destroys it
 * once its world z passes posDelete. A negative derectory moves it away from that limit.
 */
using UnityEngine;

public class MoveAndDelete : MonoBehaviour
{
    public float moveSpeed = 5f;
    public float derectory = 1;
        
    void Start()
    {
        
    }


    public float posDelete;
    void Update()
    {
        transform.Translate(0, 0, derectory * moveSpeed * Time.deltaTime);
        if (transform.position.z > posDelete)
        {
            Destroy(gameObject);
        }
    }
}
