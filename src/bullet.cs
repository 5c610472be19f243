/*
 * Sets this bullet's scale every frame from the player's gun count: 0.04 long while guns is 1, and
 * 0.05 for any other value.
 */
using UnityEngine;

public class bullet : MonoBehaviour
{
    Player player;
    void Awake()
    {
        player = GameObject.Find("Player").GetComponent<Player>();
    }
    // Update is called once per frame
    void Update()
    {
        if(player.guns==1)
        {
            this.transform.localScale = new Vector3(0.01f, 0.04f, 1);
        }
        else
        {
            this.transform.localScale = new Vector3(0.01f, 0.05f, 1);
        }
    }
}
