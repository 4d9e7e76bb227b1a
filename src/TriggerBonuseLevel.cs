using UnityEngine;

/// <summary>
/// Records in PlayerPrefs that the player reached the bonus level trigger.
/// </summary>
public class TriggerBonuseLevel : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.GetComponent<Player>())//если оно свапалось с состояением
        {
            // The flag persists across sessions and is never reset here.
            PlayerPrefs.SetInt("ValueBonuseLevel", 1);//задаем значение 1-это показывает что состояние персонажа равно гоу
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
