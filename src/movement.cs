/*
 * Moves the player with WASD, turns it toward the cursor, and sets run while any movement key is
 * held; speed halves for 240 frames after getshuriken. Each step is applied, then undone if the
 * player would leave a circle of radius 19.5 around the origin. Diagonal moves are damped so they
 * are not faster than straight ones.
 */
using UnityEngine;

public class movement : MonoBehaviour
{
    public float speed;
    public bool run;
    int shurikentime;
    /// <summary>
    /// Calling again while slowed restarts the 240-frame count rather than adding to it.
    /// </summary>
    public void getshuriken()
    {
        shurikentime = 240;
    }
    // Update is called once per frame
    void Update()
    {
        // While slowed, speed is 0.025, otherwise 0.05, overriding any inspector value each frame.
        if(shurikentime>0)
        {
            shurikentime--;
            speed = 0.025f;
        }
        else
        {
            speed = 0.05f;
        }
        Vector3 y = Vector3.up;
        Vector3 x = Vector3.right;
        // right records D held and left records A held this frame, for diagonal damping below.
        int right = 0;
        int left = 0;
        Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        this.transform.rotation = Quaternion.LookRotation(Vector3.forward, position - transform.position);
        //左右
        if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.W))
        {
            // run is set from the keys alone, even when every step is blocked at the edge.
            run = true;
        }
        else run = false;
        if (Input.GetKey(KeyCode.D))
        {
            right = 1;
            transform.position = transform.position + x * speed;
            // 380.25 is 19.5 squared, the same boundary used for every step below.
            if (Mathf.Pow(transform.position.x, 2) + Mathf.Pow(transform.position.y, 2) > 380.25)
            {
                transform.position = transform.position - x * speed;
            }
        }
        if (Input.GetKey(KeyCode.A))
        {
            left = 1;
            transform.position = transform.position - x * speed;
            if (Mathf.Pow(transform.position.x, 2) + Mathf.Pow(transform.position.y, 2) > 380.25)
            {
                transform.position = transform.position + x * speed;
            }
        }
        //上下
        if (Input.GetKey(KeyCode.W))
        {
            transform.position = transform.position + y * speed;
            if (Mathf.Pow(transform.position.x, 2) + Mathf.Pow(transform.position.y, 2) > 380.25)
            {
                transform.position = transform.position - y * speed;
            }
            // With W and D held, each axis is pulled back by 0.3 of a step, so at speed 0.05 the
            // move is 0.035 on each axis, about 0.0495 in all instead of 0.0707.
            if (right == 1)
            {
                transform.position = transform.position - y * speed * 0.3f;
                transform.position = transform.position - x * speed * 0.3f;
                // Both pull-backs are undone only when the damped position leaves the circle.
                if (Mathf.Pow(transform.position.x, 2) + Mathf.Pow(transform.position.y, 2) > 380.25)
                {
                    transform.position = transform.position + y * speed * 0.3f;
                    transform.position = transform.position + x * speed * 0.3f;
                }
            }
            // With A and D both held, the x moves cancel and both damping blocks run, so W alone
            // moves 0.4 of a step upward.
            if (left == 1)
            {
                transform.position = transform.position - y * speed * 0.3f;
                transform.position = transform.position + x * speed * 0.3f;
                if (Mathf.Pow(transform.position.x, 2) + Mathf.Pow(transform.position.y, 2) > 380.25)
                {
                    transform.position = transform.position + y * speed * 0.3f;
                    transform.position = transform.position - x * speed * 0.3f;
                }
            }
        }
        // Mirrors the W case: the pull-back points up, and sideways against the held A or D key.
        if (Input.GetKey(KeyCode.S))
        {
            transform.position = transform.position - y * speed;
            if (Mathf.Pow(transform.position.x, 2) + Mathf.Pow(transform.position.y, 2) > 380.25)
            {
                transform.position = transform.position + y * speed;
            }
            if (right == 1)
            {
                transform.position = transform.position + y * speed * 0.3f;
                transform.position = transform.position - x * speed * 0.3f;
                if (Mathf.Pow(transform.position.x, 2) + Mathf.Pow(transform.position.y, 2) > 380.25)
                {
                    transform.position = transform.position - y * speed * 0.3f;
                    transform.position = transform.position + x * speed * 0.3f;
                }
            }
            if (left == 1)
            {
                transform.position = transform.position + y * speed * 0.3f;
                transform.position = transform.position + x * speed * 0.3f;
                if (Mathf.Pow(transform.position.x, 2) + Mathf.Pow(transform.position.y, 2) > 380.25)
                {
                    transform.position = transform.position - y * speed * 0.3f;
                    transform.position = transform.position - x * speed * 0.3f;
                }
            }
        }
    }
}
