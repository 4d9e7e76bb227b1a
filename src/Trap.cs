using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// While the player stays inside, freezes its Move for time seconds, then allows a short enebleTime
/// window before it can be frozen again.
/// </summary>
public class Trap : MonoBehaviour
{
    public float time = 0.2f;//время задержки
    public float enebleTime = 0.07f;//время отоаывания анимации
    private bool value;
    IEnumerator Wait(Move player)
    {
        player.enabled = false;//отключаем игроку движение
        // The flag blocks OnTriggerStay from starting a new coroutine every physics step.
        value = true;//выставляем флаг, чтобы время не переключалось каждый кадр пока колайдер столкнул с игороком
        yield return new WaitForSeconds(time);//задержка
        player.enabled = true;//включаем у игрока движение
        // After movement comes back, this delay lets the player move briefly before the next
        // freeze.
        yield return new WaitForSeconds(enebleTime);//задержка
        value = false;//второй флаг к первому добавил
    }
    void OnTriggerStay(Collider other)
    {
        Move player = other.GetComponent<Move>();//берем компонент движения
        if (player != null)//если он сталкнулся с объетом 
        {

            if (!value)//если флаг не равен тру
            {
                StartCoroutine(Wait(player));//запускаем время с игороком 
            }
        }


    }

    // Update is called once per frame
    void Update()
    {
    }
}
