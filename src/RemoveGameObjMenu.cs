/*
 * Recycles a falling object. Once it drops to y −8 or lower, it is placed back at x 0, a random
 * height from 2 to 4 and a random z in the −15 to −50 span.
 */
using UnityEngine;

public class RemoveGameObjMenu : MonoBehaviour
{
    void Start()
    {
        
    }

    
    void Update()
    {
        if(gameObject.transform.position.y <= -8 )
        {
            float x = 0f;
            float y = Random.Range(2f, 4f);
            float z = Random.Range(-15, -50);
            transform.position = new Vector3(x,y,z); 
        }
    }
}
