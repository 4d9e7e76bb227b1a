using UnityEngine;

/// <summary>
/// Marker type that EnemyCath looks for on colliders.
/// </summary>
public class OneObjectRepite : MonoBehaviour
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
