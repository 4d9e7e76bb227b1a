using UnityEngine;

/// <summary>
/// Same as EnemyCath but for objects tagged with TwoObjRepite.
/// </summary>
public class EnemyCathTwo : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        TwoObjRepite chaser = other.GetComponent<TwoObjRepite>();
        if (chaser != null)//если сталкнулся с обьектом
        {
            // Assumes the object also carries RepitAfterMeEnemy; otherwise this throws.
            chaser.GetComponent<RepitAfterMeEnemy>().value = false;//удаляем его из игры
        }
    }
}
