using UnityEngine;

/// <summary>
/// Pauses the game and shows a menu when an object carrying Key enters.
/// </summary>
public class TriggerEnemyTegKey : MonoBehaviour
{
    [SerializeField] private Canvas canvas;//ссылка на меню которое будет появлятся когда сталкнемся с нужным обьектом
    // Start is called before the first frame update
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.GetComponent<Key>())//если столкнулись с ключом
        {
            // Nothing here resumes time; that is left to the shown canvas.
            Time.timeScale = 0;//приостанавливаем игру
            canvas.enabled = true;//показываем меню
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
