/*
 * Turns the pistol toward the cursor each frame. Once the player's guns becomes 2 after an ammo
 * pickup, it spawns the rifle prefab as a child of the player and destroys itself.
 */
using UnityEngine;

public class pistolhead : MonoBehaviour
{
    public Player player;
    public GameObject AK47;
    void Awake()
    {
        player = GameObject.Find("Player").GetComponent<Player>();
    }
    // Update is called once per frame
    void Update()
    {
        Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        this.transform.rotation = Quaternion.LookRotation(Vector3.forward, position - transform.position);
        if (player.guns ==2)
        {
            GameObject AK471 = Instantiate(AK47, player.transform.position, player.transform.rotation);
            AK471.transform.parent = player.transform;
            Destroy(gameObject);
        }
    }
}
