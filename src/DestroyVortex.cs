using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Destroys its object time seconds after it starts.
/// </summary>
public class DestroyVortex : MonoBehaviour
{
    public float time = 3f;
    public bool value = true;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (value)
        {
            // A coroutine starts every frame until the first one clears value, so several may run;
            // the first Destroy ends them all.
            StartCoroutine(Wait());
        }
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(time);
        value = false;
        Destroy(gameObject);
    }
}
