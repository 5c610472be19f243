using UnityEngine;

/// <summary>
/// Hit effect that removes itself after half a second.
/// </summary>
public class hit : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 0.5f);
    }
}
