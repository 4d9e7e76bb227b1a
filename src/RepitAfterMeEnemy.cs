using UnityEngine;

/// <summary>
/// While value is true, turns toward the player and moves forward every frame.
/// </summary>
public class RepitAfterMeEnemy : MonoBehaviour
{
    public float moveSpeed = 4.2f;//скорость движения обьектов
    [SerializeField] private Transform player;
    public bool value;//флаг для движения
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (value)//если значение равно трую
        {
            transform.LookAt(player);//ориентируем его на игрока 
            // Translate is in local space, so after LookAt this heads straight at the player.
            transform.Translate(new Vector3(0, 0, moveSpeed * Time.deltaTime));//двигаем его вперед
        }
    }
}
