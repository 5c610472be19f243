/*
 * Keeps one music object across scene loads: the first instance registers itself and survives
 * loads, and later copies destroy themselves. Every Awake sets a 1600x900 window first.
 */
using UnityEngine;

public class music : MonoBehaviour
{
    static music instance;
    public static music Instance
    {
        get
        {
            return instance;
        }
    }
    void Awake()
    {
        Screen.SetResolution(1600, 900, false);
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }
        else
        {
            instance = this;
        }
        DontDestroyOnLoad(gameObject);
    }
}
