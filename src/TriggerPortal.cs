/*
 * Moves objPort to the fixed point (posX, posY, posZ) one frame after a Player enters or leaves
 * this trigger; the trigger callbacks only raise a flag that Update consumes.
 */
using UnityEngine;

public class TriggerPortal : MonoBehaviour
{
    [SerializeField] GameObject objPort;
    public float posX;
    public float posY = 2f, posZ = -45f;
    bool value;
    // Start is called before the first frame update
    void Start()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.GetComponent<Player>())
        {
            value = true;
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
            objPort.transform.position = new Vector3(posX, posY, posZ);
            // Clearing the flag here makes each entry or exit cause only one move.
            value = false;
        }
    }
}
