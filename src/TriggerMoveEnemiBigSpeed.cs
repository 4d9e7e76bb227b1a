using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// After the player enters and time seconds pass, moves game every frame along x at MoveSpeed and
/// along z at posZ.
/// </summary>
public class TriggerMoveEnemiBigSpeed : MonoBehaviour
{
    public float MoveSpeed = 10f;//скорость движения
    public float time = 0.1f;
    [SerializeField] private GameObject game;
    bool start;
    public float posZ;
    void OnTriggerEnter(Collider other)
    {
        Player player = other.GetComponent<Player>();//берем компонент
        if (player != null)//если столкнулись
        {
            // Each entry starts a coroutine; the flag only ever turns on, so repeat entries change
            // nothing.
            StartCoroutine(Wait());//запускаем времяупу
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(time);//задержка
        start = true;//выставляем флаг
    }
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (start)
        {
            game.transform.Translate(MoveSpeed * Time.deltaTime, 0, posZ * Time.deltaTime);//двигаем его на х и на -z
        }
    }
}
