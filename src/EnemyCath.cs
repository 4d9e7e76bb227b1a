using UnityEngine;

/// <summary>
/// Stops any chasing object tagged with OneObjectRepite from chasing once it enters this trigger.
/// </summary>
public class EnemyCath : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        OneObjectRepite chaser = other.GetComponent<OneObjectRepite>();
        if (chaser != null)//если сталкнулся с обьектом
        {
            // Assumes the object also carries RepitAfterMeEnemy; otherwise this throws.
            chaser.GetComponent<RepitAfterMeEnemy>().value = false;//удаляем его из игры
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
