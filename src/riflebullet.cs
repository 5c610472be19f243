/*
 * Moves a shot along its up axis by a fixed per-frame speed and destroys it after two seconds or
 * once it passes a circle around the origin. On touching an object tagged Enemy, Enemy2 or Enemy3,
 * it calls hurt twice on the matching component, spawns the hit effect and destroys itself.
 */
using UnityEngine;

public class riflebullet : MonoBehaviour
{
    public GameObject hit;
    public float speed;

    // Start is called before the first frame update
    void Start()
    {
        Destroy(this.gameObject,2);
    }
    void onhit(){
		Instantiate(hit,transform.position,Quaternion.identity);
	}
    // Update is called once per frame
    void Update()
    {
        transform.position += transform.up * speed;
        // Comparing squared distance avoids a square root, so 388.25 is the squared radius.
        if(Mathf.Pow(transform.position.x,2) + Mathf.Pow(transform.position.y,2) >= 388.25)
        {
            onhit();
            Destroy(this.gameObject);
        }
    }
    void OnTriggerEnter2D(Collider2D col ){
		if (col.tag == "Enemy")
		{
			col.gameObject.GetComponent<Enemy1>().hurt();
            col.gameObject.GetComponent<Enemy1>().hurt();
            onhit();
			Destroy(this.gameObject);
		}
        if (col.tag == "Enemy2")
		{
			col.gameObject.GetComponent<Enemy2>().hurt();
            col.gameObject.GetComponent<Enemy2>().hurt();
            onhit();
			Destroy(this.gameObject);
		}
        if (col.tag == "Enemy3")
		{
			col.gameObject.GetComponent<Enemy3>().hurt();
            col.gameObject.GetComponent<Enemy3>().hurt();
            onhit();
			Destroy(this.gameObject);
		}
	}
}
