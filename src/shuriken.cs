/*
 * Flies along its up axis at the same score-stepped speed as the other enemy shots until it
 * touches the Player. Then it stops moving, stays pinned to the player by the offset captured on
 * contact, and is destroyed four seconds later. Its hitplayer flag is also read by the separate
 * spin script, which stops rotating once it is set.
 */
using UnityEngine;

public class shuriken : MonoBehaviour
{
    public GameObject hit;
    public float speed;
    public bool hitplayer;
    private Player player;
    private Vector3 offset;
    private Score score;

    void Awake()
    {
        player = GameObject.Find("Player").GetComponent<Player>();
        score = GameObject.Find("Score").GetComponent<Score>();
    }
    void onhit(){
		Instantiate(hit,transform.position,Quaternion.identity);
	}
    // Update is called once per frame
    void Update()
    {
        if(score.score >= 20 && score.score < 40){
            speed = 0.125f;
        }
        else if(score.score >= 40 && score.score < 60){
            speed = 0.15f;
        }
        else if(score.score >= 60 && score.score < 80){
            speed = 0.2f;
        }
        else if(score.score >= 80 && score.score < 100){
            speed = 0.25f;
        }
        else if(score.score >= 100){
            speed = 0.3f;
        }
        if(!hitplayer){
            transform.position += transform.up * speed;
        }
        if(Mathf.Pow(transform.position.x,2) + Mathf.Pow(transform.position.y,2) >= 388.25)
        {
            onhit();
            Destroy(this.gameObject);
        }
        // Following stops when the player is dead, so the shuriken stays where it is until the
        // delayed destroy.
        if(hitplayer && !player.dead){
            transform.position = player.transform.position - offset;
        }
    }
    void OnTriggerEnter2D(Collider2D col ){
		if (col.tag == "Player" )
		{
            hitplayer = true;
            // Captured at the moment of contact, so subtracting it from the player's position in
            // Update reproduces this relative position.
            offset = player.transform.position - transform.position;
			col.gameObject.GetComponent<Player>().hurt();
            col.gameObject.GetComponent<Player>().hurt();
            col.gameObject.GetComponent<movement>().getshuriken();
            onhit();
			Destroy( this.gameObject, 4);
		}
	}
}
