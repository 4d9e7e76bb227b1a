/*
 * Moves the object along its local z at moveSpeed × revers. Once its world z passes outPos, it
 * jumps back to its starting x and y at z = startPos, looping forever.
 */
using UnityEngine;

public class MoveVertical : MonoBehaviour
{
    public float moveSpeed = 5f;
    public float outPos = 80f;
    public float revers = 1f;
    public float startPos = 0f;
    Vector3 startPosconst;
    
    void Start()
    {
        startPosconst = transform.position;
    }

   
    void Update()
    {
        transform.Translate(0, 0, moveSpeed * Time.deltaTime * revers);
        if(transform.position.z > outPos)
        {
            // Only z is reset; x and y come from the position captured in Start.
            transform.position = new Vector3(startPosconst.x, startPosconst.y, startPos);
        }
    }
}
