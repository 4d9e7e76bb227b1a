using UnityEngine;

/// <summary>
/// Moves along local z at moveSpeed, which other scripts set every frame.
/// </summary>
public class MoveCamOnTRIGGER : MonoBehaviour
{
    Vector3 vector;
    public float moveSpeed;
    // Start is called before the first frame update
    void Start()
    {
        vector = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // A negative moveSpeed moves the object backward.
        transform.Translate(0, 0, moveSpeed * Time.deltaTime);
    }
}
