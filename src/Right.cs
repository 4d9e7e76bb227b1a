using UnityEngine;

/// <summary>
/// Mirror of Left: raises MoveFloor.right and re-arms the Left trigger.
/// </summary>
public class Right : MonoBehaviour
{
    private int size = 1;
    [SerializeField] private GameObject floor;
    [SerializeField] private GameObject left;
    [SerializeField] private Light light;
    public int value;
    // Start is called before the first frame update
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        // value 0 means armed; only Left resets it.
        if (other.gameObject.GetComponent<Player>() && value == 0)//если свопал с игороком при этом значение равно нулю
        {
            value = 1;//отключаемся от возможности сткнуться еще раз
            floor.gameObject.GetComponent<MoveFloor>().right = size;//количиство полов справа
            size++;//добавляем пол
            left.gameObject.GetComponent<Left>().value = 0;//если столкнулись сначало со с этим а потом с Left то обнуляем его так как нужно щтобы срвопал с ними обеми
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (value == 0)//если второе значаение равно нулю то включаем свет
        {
            light.enabled = true;
        }
        else//если нет то отключаем
        {
            light.enabled = false;
        }
    }
}
