using UnityEngine;

/// <summary>
/// When the player enters, swaps the enemy from zigzag motion to chasing the player.
/// </summary>
public class RepiteAfterMeZigzag : MonoBehaviour
{
    [SerializeField] private GameObject enemy;

    void OnTriggerEnter(Collider other)
    {

        Player player = other.GetComponent<Player>();
        if (player != null)//если сталкнулись с играком
        {
            RepitAfterMeEnemy chase = enemy.GetComponent<RepitAfterMeEnemy>();//смотрим компонент
            // Zigzag is turned off first so the two movements do not both move the enemy.
            enemy.GetComponent<ZigzagMove>().enabled = false;//отключаем движение с права на лево и наоборот у мобов
            chase.value = true;//запускаем мобов чтобы погнались за нами
        }
    }
}
