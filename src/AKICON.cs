using UnityEngine;

/// <summary>
/// Rifle ammo pickup that vanishes after 10 seconds if it is not collected.
/// </summary>
public class AKICON : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 10);
    }
    public void destroy()
    {
        Destroy(gameObject);
    }
}
