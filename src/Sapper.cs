using UnityEngine;

/// <summary>
/// At start, each point has a one-in-two chance of getting a trigger, plus a
/// sprite placed on the ground below it.
/// </summary>
public class Sapper : MonoBehaviour
{
    // Start is called before the first frame update
    [SerializeField] private GameObject[] games;
    [SerializeField] private GameObject trigger, sprite;//триггер для спавна и спрайт для бомбы
    void Start()
    {
        int size = games.Length;//получаем длину массива точек
        for (int i = 0; i < size; i++)//проходим по массиву точек
        {
            int value = Random.Range(0, 4);//создаем случайное число
            // Random.Range(0, 4) gives 0 to 3, so two of the four values pass.
            if (value >= 2)//если значение кость выше или равно 2
            {
                GameObject bomb = Instantiate(trigger);//создаем инстанс триггера
                bomb.transform.position = games[i].transform.position;//ложим позицию ему

                RaycastHit hit;
                // With no ground below, the trigger is still created but gets no sprite.
                if (Physics.Raycast(games[i].transform.position, Vector3.down, out hit))//выводим результат рейка
                {
                    GameObject bombSprite = Instantiate(sprite);//создаем инстанс спрайта
                    bombSprite.transform.position = new Vector3(hit.point.x, hit.point.y + 0.3f, hit.point.z + 0.15f);//ложим позицию в точку рейка но со смещением на 0.3m , 0.15
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
