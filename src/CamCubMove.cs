using UnityEngine;

/// <summary>
/// Moves the camera around a rectangular path: forward to z 60, left to x -53, back down to z -5,
/// then right again.
/// </summary>
public class CamCubMove : MonoBehaviour
{
    public float moveSpeed = 4f;
    public float moveSpeedLeft = 3.8f;
    private float left, up;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The checks run in order, and later matches override earlier ones in the same frame.
        if (transform.position.z < 60 && transform.position.x > -5)//если она будет двигаться вверх
        {
            up = 1;
            left = 0;
        }
        if (transform.position.z >= 60 && transform.position.x > -53)//если будет двигаться на лево от левой стену
        {
            left = -1;
            up = 0;
        }
        if (transform.position.x < -52 && transform.position.z >= 59)//будет двигаться на право до такого момента
        {
            left = 0;
            up = -1;
        }
        if (transform.position.x <= -52 && transform.position.z <= -5)//движение на церх
        {

            left = 1;
            // After the first lap the sideways speed stays at 3.5.
            moveSpeedLeft = 3.5f;
            up = 0;
        }

        transform.Translate(new Vector3(left * moveSpeedLeft * Time.deltaTime, 0, up * moveSpeed * Time.deltaTime));
    }
}
