using UnityEngine;

/// <summary>
/// Same as Wind but pushes along z: Right moves forward, Left moves backward.
/// </summary>
public class WindUP : MonoBehaviour
{
    public float WindSpeed = 7f;
    public CenterMassValue center = CenterMassValue.Right;
    [SerializeField] private GameObject player;
    bool value;

    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<Player>())
        {
            value = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.GetComponent<Player>())
        {
            value = false;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (value)
        {
            // Uses the serialized player, not the collider that entered.
            CharacterController character = player.GetComponent<CharacterController>();
            if (center == CenterMassValue.Right)//если по оси с двигаемся на право
            {
                character.Move(new Vector3(0, 0, WindSpeed * Time.deltaTime));//двигаем игорока на z
            }
            if (center == CenterMassValue.Left)//если на назад то тоже самое но отрицательное значение 
            {
                character.Move(new Vector3(0, 0, -1 * WindSpeed * Time.deltaTime));
            }
        }

    }
}
