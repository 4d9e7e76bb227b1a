using UnityEngine;

/// <summary>
/// Marker type that finish looks for on colliders.
/// </summary>
public class Bigball : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
