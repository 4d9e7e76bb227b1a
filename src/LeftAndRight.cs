using UnityEngine;

/// <summary>
/// While ON, slides the object along local x; posLeft picks the negative direction.
/// </summary>
public class LeftAndRight : MonoBehaviour
{
    public float moveSpeed = 5.6f;
    public bool posLeft = true;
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
            if (posLeft)//если право будет перемещать на лево
            {
                transform.Translate(new Vector3(-1 * moveSpeed * Time.deltaTime, 0, 0));//двигаем! на минус по х
            }
            else//если лево будет перемещать на право
            {
                transform.Translate(new Vector3(moveSpeed * Time.deltaTime, 0, 0));//двигаем обычно по х
            }

        }
    }
}
