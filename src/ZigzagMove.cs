/*
 * Moves the object diagonally in local space, reversing at world x RightPosX and LeftPosX. Right
 * decides how z pairs with x.
 */
using UnityEngine;

public class ZigzagMove : MonoBehaviour
{
    public float moveSpeed = 5f;
    public bool Right = true;
    public float RightPosX = 4;
    public float LeftPosX = -4;
    private float posX = 1;
    private float posZ = 1;
    void Start()
    {
        
    }

   
    void Update()
    {
        // When Right is true, x and z share a sign: the object heads +x with +z, then −x with −z.
        // When Right is false, they are opposite.
        if (Right == true)
        {
            if (transform.position.x >= RightPosX)
            {
                posX = -1;
                posZ = -1;
            }
            if (transform.position.x <= LeftPosX)
            {
                posX = 1;
                posZ = 1;
            }
        }
        if (Right == false)
        {
            if (transform.position.x >= RightPosX)
            {
                posX = -1;
                posZ = 1;
            }
            if (transform.position.x <= LeftPosX)
            {
                posX = 1;
                posZ = -1;
            }
        }

        // Each axis moves at moveSpeed, so the diagonal speed is about 1.41 × moveSpeed, which is
        // about 7.07 for 5.
        transform.Translate(posX * moveSpeed * Time.deltaTime, 0, posZ *  moveSpeed * Time.deltaTime);
    }
}
