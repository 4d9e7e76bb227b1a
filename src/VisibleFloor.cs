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
    /// entered is set to 1 only once, so the trigger fires for a single entry.
    /// </summary>
    int index, entered;
    // Start is called before the first frame update
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<Player>() && entered == 0)
        {
            value = true;
            entered = 1;
        }
    }

    // Update is called once per frame
    void Update()
    {
        int randomIndex = Random.Range(0, games.Length);
        // A coroutine is started every frame until the first one finishes, and each one destroys a
        // possibly different random index.
        if (value)
        {
            index = randomIndex;
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(time);
        Destroy(games[index]);
        value = false;
    }
}
