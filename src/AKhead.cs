/*
 * Turns the rifle toward the cursor each frame; once the rifle's charge falls below zero, it sets
 * the player's guns to 1, spawns a pistol parented to the player and destroys itself.
 */
using UnityEngine;

public class AKhead : MonoBehaviour
{
    public Player player;
    public AK47 AK = null;
    public GameObject pistol;
    void Awake()
    {
        player = GameObject.Find("Player").GetComponent<Player>();
    }
    // Update is called once per frame
    void Update()
    {
        Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        this.transform.rotation = Quaternion.LookRotation(Vector3.forward, position - transform.position);
        if (AK.charge < 0)
        {
            player.guns = 1;
            GameObject pistol1 = Instantiate(pistol, player.transform.position, player.transform.rotation);
            pistol1.transform.parent = player.transform;
            Destroy(gameObject);
        }
    }
}
