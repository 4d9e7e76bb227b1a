using UnityEngine;

/// <summary>
/// Removes the door on every frame value is true; once destroyed, later calls get a null reference.
/// </summary>
public class TargetShoot : MonoBehaviour
{
    [SerializeField] private GameObject door;
    private Vector3 doorPos;
    bool open;
    public bool value;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (value)
        {
            Destroy(door);
        }
    }
}
