using UnityEngine;

/// <summary>
/// On the first Update, turns one random box from games into a trigger without gravity.
/// </summary>
public class RandomBoxInTrigger : MonoBehaviour
{
    public int count = 7;
    [SerializeField] private GameObject[] games;
    int value;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (value == 0)//если значение равно нулю
        {
            // The range is fixed at 0 to 6, so count above 7 never matches and games needs at
            // least count entries.
            int randomValue = Random.Range(0, 7);//создаем рандомное значение
            for (int i = 0; i < count; i++)//проходим по массиву обектов
            {
                if (randomValue == i)//если случайное значение равно проходящему объекту
                {
                    Collider trigger = games[i].GetComponent<Collider>();//получаем компонет box collider
                    games[i].GetComponent<Rigidbody>().useGravity = false;//отключаем гравитацию
                    trigger.isTrigger = true;//включаем триггер
                }
            }

            // Set after the first pass so the pick runs only once.
            value = 1;
        }
    }
}
