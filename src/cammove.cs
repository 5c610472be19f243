/*
 * Eases the camera toward the player's x and y with SmoothDamp while keeping its own z; velocity
 * carries the damping state between frames, and following stops once the player is dead.
 */
using UnityEngine;

public class cammove : MonoBehaviour
{
    private Vector2 velocity;
    public float smoothTimeX;
    public float smoothTimeY;
    public Player player;

    void Update()
    {
        if(player.dead!=true)
        {
            float posX = Mathf.SmoothDamp(transform.position.x, player.transform.position.x, ref velocity.x, smoothTimeX);
            float posY = Mathf.SmoothDamp(transform.position.y, player.transform.position.y, ref velocity.y, smoothTimeY);

            transform.position = new Vector3(posX, posY, transform.position.z);
        }
    }
}
