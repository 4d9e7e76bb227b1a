using UnityEngine;

/// <summary>
/// Raises the camera by moveSpeed whenever its z exactly equals one of two positions.
/// </summary>
public class CamDuwn : MonoBehaviour
{
    public float posOneZ = -8.7f;
    public float posTwoZ = 39.7f;
    public float moveSpeed = 5.6f;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // An exact float match, so it only fires if z lands precisely on the value.
        if (transform.position.z == posOneZ)
        {
            transform.Translate(new Vector3(0, moveSpeed, 0));
        }
        if (transform.position.z == posTwoZ)
        {
            transform.Translate(new Vector3(0, moveSpeed, 0));
        }
    }
}
