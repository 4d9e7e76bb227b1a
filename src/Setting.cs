/*
 * Fills the slider with the saved "MoveSpeed" at start, or 0 if nothing was saved.
 */
using UnityEngine;
using UnityEngine.UI;
public class Setting : MonoBehaviour
{
    [SerializeField] private Slider slider;
    void Start()
    {
        slider.value = PlayerPrefs.GetFloat("MoveSpeed");
    }

    
    void Update()
    {
    }
}
