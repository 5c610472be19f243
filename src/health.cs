using UnityEngine;

/// <summary>
/// HUD health shown as HP times 10.
/// </summary>
public class health : MonoBehaviour
{
    public Player player;
    // Update is called once per frame
    void Update()
    {
        GetComponent<GUIText>().text = "" + player.HP * 10;
    }
}
