using UnityEngine;

/// <summary>
/// While ON, slides the object along local z; posUp picks the positive direction.
/// </summary>
public class UpDown : MonoBehaviour
{
    public float moveSpeed = 5.6f;
    public bool posUp = true;
    public bool ON;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // With ON false, the object stays where it is.
        if (ON)
        {
            if (posUp)//если право будет перемещать на лево
            {
                transform.Translate(new Vector3(0, 0, moveSpeed * Time.deltaTime));//двигаем!
            }
            else//если лево будет перемещать на право
            {
                transform.Translate(new Vector3(0, 0, -1 * moveSpeed * Time.deltaTime));//двигаем !
            }

        }
    }
}
