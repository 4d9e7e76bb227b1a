using UnityEngine;

/// <summary>
/// Moves cam forward every frame; after the player enters or leaves, the speed multiplier becomes
/// speedAfterEnterTrigger.
/// </summary>
public class CamMoveTrigger : MonoBehaviour
{
    [SerializeField] private GameObject cam;
    public float moveSpeed = 0.5f;
    public float speedAfterEnterTrigger = 8f;
    bool value;
    private float speed = 1;
    void OnTriggerEnter(Collider other)//если сталкнулся с игроком меняем скорость движения трикера иначе нет
    {
        if (other.gameObject.GetComponent<Player>())//если он свопал с игороком
        {
            value = true;//включаем флаг

        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.GetComponent<Player>())
        {
            value = true;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (value)
        {

            speed = speedAfterEnterTrigger;
        }
        // For example, 0.5 * 1 moves 0.5 units per second, and 0.5 * 8 moves 4.
        cam.transform.Translate(new Vector3(0, 0, speed * moveSpeed * Time.deltaTime));//двигаем трикер до определенной скороти
    }
}
