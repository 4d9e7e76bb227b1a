using UnityEngine;

/// <summary>
/// Shot fired by MoveGun: while value is set it moves along its local z, and a TargetShoot it enters
/// gets its value set.
/// </summary>
public class MoveNewGun : MonoBehaviour
{
    public float moveSpeed = 10f;
    public bool value;

    void Start()
    {
        
    }


    void Update()
    {
        if (value)
        {
            transform.Translate(0, 0, moveSpeed * Time.deltaTime);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        TargetShoot target = other.GetComponent<TargetShoot>();
        if (target != null)
        {
            target.value = true;
        }
    }
}
