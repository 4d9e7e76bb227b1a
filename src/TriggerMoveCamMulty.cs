/*
 * Moves a camera forward along its local z. The player entering or leaving this trigger switches
 * on the faster speed. When activeValue is false, the camera moves from the start at speed ×
 * moveSpeed: 1 × 0.5 = 0.5 units per second, rising to 8 × 0.5 = 4 after contact. When activeValue
 * is true, the camera stays still until the player touches the trigger, then moves at a fixed 2
 * units per second.
 */
using UnityEngine;

public class TriggerMoveCamMulty : MonoBehaviour
{
    public float moveSpeed = 0.5f;
    public float speedAfterEnterTrigger = 8f;
    [SerializeField] private GameObject cam;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private float speed = 1f;
    bool value = false;
    public bool activeValue = false;
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.GetComponent<Player>() != null)
        {
            value = true;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.GetComponent<Player>() != null)
        {
            // Leaving has the same effect as entering, so the boost turns on even if entry was
            // missed.
            value = true;
        }
    }
    // Update is called once per frame
    void Update()
    {

        if (value == true)
        {
            // Nothing resets speed or value, so once boosted the camera keeps the faster speed.
            speed = speedAfterEnterTrigger;
        }
        if (activeValue == false)
        {
            
            cam.transform.Translate(0, 0, speed * moveSpeed * Time.deltaTime);
        }
        if(activeValue == true && value == true)
        {

            cam.transform.Translate(0, 0, 2f * Time.deltaTime);
        }
    }
}
