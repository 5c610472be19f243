/*
 * Moves the projectile along its facing by speed each frame. It is removed after 2 seconds, at
 * about 19.7 units from the origin, or on touching an enemy, whose hurt() it calls. The edge and
 * enemy cases also spawn the hit effect.
 */
using UnityEngine;

public class pistolbullet : MonoBehaviour
{
    public float speed;
    public GameObject hit;
    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 2);
    }
    void onhit()
    {
        Instantiate(hit, transform.position, Quaternion.identity);
    }
    // Update is called once per frame
    void Update()
    {
        transform.position = transform.position + transform.up * speed;
        if (Mathf.Pow(transform.position.x, 2) + Mathf.Pow(transform.position.y, 2) >= 388.25)
        {
            onhit();
            Destroy(gameObject);
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        // Each tag is paired with one enemy component, so an object tagged Enemy must carry
        // Enemy1.
        if (col.tag == "Enemy")
        {
            col.gameObject.GetComponent<Enemy1>().hurt();
            onhit();
            Destroy(gameObject);
        }
        if (col.tag == "Enemy2")
        {
            col.gameObject.GetComponent<Enemy2>().hurt();
            onhit();
            Destroy(gameObject);
        }
        if(col.tag=="Enemy3")
        {
            col.gameObject.GetComponent<Enemy3>().hurt();
            onhit();
            Destroy(gameObject);
        }
    }
}
