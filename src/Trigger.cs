/*
 * End-of-level trigger. When the player enters, it raises the saved unlocked "Level" to
 * nextLevelLocked, pauses time and shows the canvas.
 */
using UnityEngine;

public class Trigger : MonoBehaviour
{
    [SerializeField] private Canvas canvas;
    public int nextLevelLocked;
    void Start()
    {

    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.GetComponent<Player>() != null)
        {
            // The saved level is only ever raised. With 2 stored and nextLevelLocked 3, it becomes
            // 3; with 5 stored, it stays 5; a missing key reads as 0.
            if(PlayerPrefs.GetInt("Level") < nextLevelLocked)
            {
                PlayerPrefs.SetInt("Level", nextLevelLocked);
            }
            Time.timeScale = 0;
            canvas.enabled = true;
        }
    }

    void Update()
    {
    }
}
