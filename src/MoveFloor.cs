using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves the floor forward for 2 seconds each time left+right becomes a new even total, meaning
/// both triggers have been hit equally, and removes it past z destroy.
/// </summary>
public class MoveFloor : MonoBehaviour
{
    public int left;//кол-во движущихся полов справа и слева
    public int right;
    public float destroy = -8.4f, moveSpeed = 2.4f;
    private int lastTotal;
    private bool go;
    int value;

    // Start is called before the first frame update
    void Start()
    {
        // Starting value, so the initial total does not trigger movement.
        lastTotal = left + right;
    }

    // Update is called once per frame
    void Update()
    {
        // For example, left 1 and right 1 give 2, which differs from the initial 0, so one
        // 2-second move starts.
        if ((left + right) % 2 == 0 && lastTotal != left + right)//если два пола встретились то они оба ходят 2 секуны
        {
            StartCoroutine(Wait());//запускаем время на остановку полов - 2сек
            lastTotal = left + right;//ложим значение сколько стоит все полов с двух сторон
        }
        if (go)
        {
            transform.Translate(new Vector3(0, 0, moveSpeed * Time.deltaTime));//двигаем вперед;
        }
        // Once past z -8.4 the floor is destroyed, which also stops any running coroutine.
        if (transform.position.z > destroy)//если пол вылетил за экран
        {
            Destroy(gameObject);//удаляем его
        }
    }

    private IEnumerator Wait()
    {
        go = true;//флаг для движения
        yield return new WaitForSeconds(2f);//задержка времени
        value = 0;//для проигрывания анимации еоспроизведения колизия с правой и левой стороны уровня
        go = false;//отключаем флаг при определенном времени
    }
}
