using UnityEngine;

/// <summary>
/// Turns off playerBig when anything carrying Bigball reaches this trigger.
/// </summary>
public class finish : MonoBehaviour
{
    [SerializeField] private GameObject playerBig;
    // Start is called before the first frame update
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.GetComponent<Bigball>())//если сталкнулся с бигболом
        {
            // playerBig is a serialized reference and need not be the object that entered.
            playerBig.SetActive(false);//отключаем его
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
