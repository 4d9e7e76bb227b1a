using UnityEngine;

/// <summary>
/// Moves down until y -38, then moves along z instead.
/// </summary>
public class CamMoveVertical : MonoBehaviour
{
    public float moveSpeed = -4f;
    bool value;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (transform.position.y > -38)
        {
            transform.Translate(new Vector3(0, moveSpeed * Time.deltaTime, 0));
        }
        else
        {

            value = true;//поднимаемся до определенной позиции и начинаем двигаться
            // The minus sign makes the default -4 speed move toward positive z.
            transform.Translate(new Vector3(0, 0, -1 * moveSpeed * Time.deltaTime));
        }
    }

}
