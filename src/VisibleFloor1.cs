/*
 * Keeps the floor objects hidden except while a Player is inside this trigger, counting Player
 * entries against exits so the floor stays shown until the count falls back to zero.
 */
using UnityEngine;

public class VisibleFloor1 : MonoBehaviour
{
    [SerializeField] private GameObject[] floor;
    int value;
    // Start is called before the first frame update
    void Start()
    {

        foreach (var item in floor)
        {
            item.SetActive(false);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<Player>())
        {
            value++;
            foreach (var item in floor)
            {
                item.SetActive(true);
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.GetComponent<Player>())
        {
            value--;
            // After two entries the count is 2, so one exit leaves it at 1 and the floor stays
            // visible.
            if (value <= 0)
            {
                foreach (var item in floor)
                {
                    item.SetActive(false);
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
