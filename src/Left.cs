using UnityEngine;

/// <summary>
/// One of a pair of floor triggers; each player entry raises MoveFloor.left and re-arms the Right
/// trigger, so the two must be hit in turn.
/// </summary>
public class Left : MonoBehaviour
{
    private int size = 1;
    [SerializeField] private GameObject floor;
    [SerializeField] private GameObject right;
    [SerializeField] private Light light;
    public float value;
    // Start is called before the first frame update
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        // value 0 means armed; a second entry does nothing until Right resets it.
        if (other.gameObject.GetComponent<Player>() && value == 0)//если столкнулись с игоком и значение равно 0
        {
            value = 1;//запускаем скрипт На движение полов
            // size grows by one each activation, so left goes 1, 2, 3 and so on.
            floor.gameObject.GetComponent<MoveFloor>().left = size;//задаем кол-во полов которые фходятся слева
            size++;//добавляем еще один пол
            right.gameObject.GetComponent<Right>().value = 0;//если столкнулись с этим триггером при этом значение у тригера с права равно 1 то обнуляем так как нужно столкнуться и онним и ним поэтому обнуляем его
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The light shows the trigger is armed.
        if (value == 0)//если значение равно нулю то включаем свет
        {
            light.enabled = true;
        }
        else//если нет отключаем
        {
            light.enabled = false;
        }
    }
}
