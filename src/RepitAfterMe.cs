using UnityEngine;

/// <summary>
/// When the player enters, stops the enemy's MoveEnemy and makes it chase the player.
/// </summary>
public class RepitAfterMe : MonoBehaviour
{
    [SerializeField] private GameObject enemy;
    // Start is called before the first frame update
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {

        Player player = other.GetComponent<Player>();//ставим компонент

        if (player != null)//если свопали с игороком
        {
            RepitAfterMeEnemy chase = enemy.GetComponent<RepitAfterMeEnemy>();//получаем компонент
            // MoveEnemy is disabled first so it does not fight the chase movement.
            enemy.GetComponent<MoveEnemy>().enabled = false;//отключаем движение моба
            chase.value = true;//запускаем скрипт на белое погоню за объектом
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
