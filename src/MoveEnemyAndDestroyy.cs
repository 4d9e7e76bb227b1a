/*
 * While val is true, moves the object along its local x at moveSpeed, which is toward −x by
 * default. It destroys the object once its world x reaches posXinDestroy.
 */
using UnityEngine;

public class MoveEnemyAndDestroyy : MonoBehaviour
{
    public float moveSpeed = -5.6f;
    public float posXinDestroy = -44;
    public float posXStart = -6.5f;

    public bool val ;


   
    void Start()
    {

    }

    
    void Update()
    {
        if (val)
        {
            // With moveSpeed −5.6, reaching −44 from x −6.5 takes about 6.7 s.
            transform.Translate(moveSpeed * Time.deltaTime, 0, 0);
            if(transform.position.x <= posXinDestroy)
            {
                Destroy(gameObject);
            }
        }
     
    }
}
