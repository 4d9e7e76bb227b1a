using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// After the first player entry, destroys one random element of games after time seconds.
/// </summary>
public class VisibleFloor : MonoBehaviour
{
    [SerializeField] private GameObject[] games;
    public float time = 0.2f;
    bool value;
    /// <summary>
    /// inf is set to 1 only once, so the trigger fires for a single entry.
    /// </summary>
    int size, inf;
    // Start is called before the first frame update
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<Player>() && inf == 0)
        {
            value = true;
            inf = 1;
        }
    }

    // Update is called once per frame
    void Update()
    {
        int value = Random.Range(0, games.Length);
        // A coroutine is started every frame until the first one finishes, and each one destroys a
        // possibly different random index.
        if (this.value)
        {
            size = value;
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(time);
        Destroy(games[size]);
        value = false;
    }
}
