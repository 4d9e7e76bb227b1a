using UnityEngine;

/// <summary>
/// Marker type that EnemyCathTwo looks for on colliders.
/// </summary>
public class TwoObjRepite : MonoBehaviour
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
