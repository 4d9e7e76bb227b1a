/*
 * Spawns a copy of gameObj at the template's starting position every `time` seconds, beginning on
 * the first frame. The value flag blocks spawning while the Wait coroutine counts down.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CreateAndMove : MonoBehaviour
{
    [SerializeField] private GameObject gameObj;
    public float time = 5f;
    Vector3 pos;
    void Start()
    {
        // The spawn point is captured once, so moving the template later does not shift where
        // copies appear.
        pos = gameObj.transform.position;
    }
    
    bool value = true;
    void Update()
    {
        if (value == true)
        {
            Instantiate(gameObj).transform.position = pos;
            value = false;
            // Wait turns value back on after `time` seconds, which allows the next spawn.
            StartCoroutine(Wait());
        }
    }
    IEnumerator Wait()
    {
        value = false;
        yield return new WaitForSeconds(time);
        value = true;
    }
}
