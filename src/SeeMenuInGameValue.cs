/*
 * Disables this GameObject's Button when Value is called; Start must run first to cache it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SeeMenuInGameValue : MonoBehaviour
{
    private Button button;
    
    void Start()
    {
        button = GetComponent<Button>();
    }
 
    public void Value()
    {
        button.enabled = false;
    }
}
