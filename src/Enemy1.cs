/*
 * Chases the player, speeding up as the score grows, halts within about 1.58 units and turns
 * nearly transparent beyond about 3.74 units. Pistol bullets lower HP through hurt(); at zero it
 * leaves a corpse, adds one to the score and may drop a pickup.
 */
using UnityEngine;

public class Enemy1 : MonoBehaviour
{
    public float speed = 0.025f;
    public int HP;
    public GameObject deadEnemy;
    Score score;
    Player player;
    public bool close = false;
    public bool moveclose = false;
    SpriteRenderer render;
    public GameObject AKicon;
    public GameObject health;
    void Awake()
    {
        render = GetComponent<SpriteRenderer>();
        score = GameObject.Find("Score").GetComponent<Score>();
        player = GameObject.Find("Player").GetComponent<Player>();
    }
    void Update()
    {
        // Speed steps up 0.005 per 20 points, from 0.03 at 20 to 0.05 from 100 on; below 20 the
        // starting value stays.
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
        // With the player dead, the enemy stops turning and moving, and moveclose keeps its last
        // value.
        if (player.dead != true)
        {
            transform.rotation = Quaternion.LookRotation(Vector3.forward, player.transform.position - transform.position);
            // Squared distance: it steps along its facing only while farther than √2.5 ≈ 1.58
            // units.
            if (Mathf.Pow(transform.position.x - player.transform.position.x, 2) + Mathf.Pow(transform.position.y - player.transform.position.y, 2) > 2.5)
            {
                close = false;
                transform.position = transform.position + transform.up * speed;
            }
            else close = true;
            // Within √14 ≈ 3.74 units moveclose is true; outside that, the sprite is drawn at 4%
            // alpha.
            if (Mathf.Pow(transform.position.x - player.transform.position.x, 2) + Mathf.Pow(transform.position.y - player.transform.position.y, 2) > 14)
            {
                moveclose = false;
            }
            else moveclose = true;
        }
        if (moveclose == false)
        {
            render.color = new Color(1, 1, 1, 0.04f);
        }
        else
        {
            render.color = new Color(1, 1, 1, 1);
        }
        if (HP <= 0)
        {
            // Destroy takes effect at the end of the frame, so the corpse, score and drop below
            // still run.
            Destroy(gameObject);
            Instantiate(deadEnemy, transform.position, transform.rotation);
            score.score++;
            // Random.Range(int) excludes the top value, so roll is 1 to 9; each drop has a 1 in 9
            // chance and the two are exclusive.
            int roll = Random.Range(1, 10);
            Quaternion rotation = new Quaternion(0, 1, 0, 0);
            if (roll == 2)
            {
                Instantiate(AKicon, transform.position, rotation);
            }
            if (roll == 3)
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
