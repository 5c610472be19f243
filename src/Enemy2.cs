/*
 * Chases the player, speeding up as the score grows, until within about 6.63 units, where it stops
 * and raises close so its revolver starts shooting; once the player dies it raises stopfight. HP
 * falls through hurt() from pistol bullets, and at zero it leaves a corpse, adds a point and may
 * drop a pickup.
 */
using UnityEngine;

public class Enemy2 : MonoBehaviour
{
    public float speed = 0.024f;
    public int HP;
    public GameObject deadEnemy;
    Score score;
    Player player;
    public bool close = false;
    /// <summary>
    /// stopfight is only ever set true; the revolver reads it to stop spawning bullets.
    /// </summary>
    public bool stopfight = false;
    public GameObject AKicon;
    public GameObject health;
    void Awake()
    {
        score = GameObject.Find("Score").GetComponent<Score>();
        player = GameObject.Find("Player").GetComponent<Player>();
    }
    void Update()
    {
        // Speed rises 0.005 per 20 points, from 0.03 at 20 up to 0.05 from 100 on.
        if (score.score >= 20 && score.score < 40)
        {
            speed = 0.03f;
        }
        else if (score.score >= 40 && score.score < 60)
        {
            speed = 0.035f;
        }
        else if (score.score >= 60 && score.score < 80)
        {
            speed = 0.04f;
        }
        else if (score.score >= 80 && score.score < 100)
        {
            speed = 0.045f;
        }
        else if (score.score >= 100)
        {
            speed = 0.05f;
        }
        if (player.dead != true)
        {
            transform.rotation = Quaternion.LookRotation(Vector3.forward, player.transform.position - transform.position);
            // Squared distance 44 is a radius of about 6.63 units; inside it the enemy holds
            // position.
            if (Mathf.Pow(transform.position.x - player.transform.position.x, 2) + Mathf.Pow(transform.position.y - player.transform.position.y, 2) > 44)
            {
                close = false;
                transform.position = transform.position + transform.up * speed;
            }
            else close = true;
        }
        else
        {
            stopfight = true;
        }
        if (HP <= 0)
        {
            Destroy(gameObject);
            Instantiate(deadEnemy, transform.position, transform.rotation);
            score.score++;
            // roll is 1 to 9, giving a 1 in 9 chance of an ammo drop or a health drop.
            int roll = Random.Range(1, 10);
            Quaternion rotation = new Quaternion(0, 1, 0, 0);
            if(roll==2)
            {
                Instantiate(AKicon, transform.position, rotation);
            }
            if(roll==3)
            {
                Instantiate(health, transform.position, rotation);
            }
        }
    }
    public void hurt()
    {
        HP--;
    }
}
