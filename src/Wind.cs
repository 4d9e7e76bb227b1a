using UnityEngine;
/// <summary>
/// While the player is inside, moves its CharacterController along x at WindSpeed units per second.
/// </summary>
public class Wind : MonoBehaviour
{
    public float WindSpeed = 7f;
    public CenterMassValue center = CenterMassValue.Right;
    [SerializeField] private GameObject player;
    bool value;
    // Start is called before the first frame update
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<Player>())//если свопал с игороком то подтверждаем и двигаем на право либо на лево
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
            CharacterController character = player.GetComponent<CharacterController>();//берем компонент игорока
            if (center == CenterMassValue.Right)//если по оси х двигаемся на право
            {
                // For example, 7 * 0.016 gives about 0.11 units of push per frame.
                character.Move(new Vector3(WindSpeed * Time.deltaTime, 0, 0));//двигаем игорока на х
            }
            if (center == CenterMassValue.Left)//если на лево то тоже самое но отрицательное значение 
            {
                character.Move(new Vector3(-1 * WindSpeed * Time.deltaTime, 0, 0));
            }
        }

    }
}
