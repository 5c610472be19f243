using UnityEngine;

/// <summary>
/// Death effect that removes itself after 1.5 seconds.
/// </summary>
public class DEAD : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 1.5f);
    }
}
