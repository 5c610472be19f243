/*
 * Swaps its GUIText for a restart prompt once the player is dead; GG acts on the Space key.
 */
using UnityEngine;

public class GGG : MonoBehaviour
{
    Player player;
    void Awake()
    {
       player = GameObject.Find("Player").GetComponent<Player>();
    }
    // Update is called once per frame
    void Update()
    {
        if (player.dead)
        {
            GetComponent<GUIText>().text="Press space to restart";
        }
    }
}
