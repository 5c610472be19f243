using UnityEngine;

/// <summary>
/// Health pickup that vanishes after 10 seconds if it is not collected.
/// </summary>
public class healthicon : MonoBehaviour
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
