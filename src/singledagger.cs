/*
 * Fades an enemy's dagger unless the enemy is moving close, passes the enemy's close flag to the
 * animator, and hurts the Player on each physics step of overlap.
 */
using UnityEngine;

public class singledagger : MonoBehaviour
{
    public GameObject hit;
    public Enemy1 enemy;
    public bool close;
    private Animator anim;
    private SpriteRenderer render;

    void Start(){
		render = GetComponent<SpriteRenderer>();
        anim = this.gameObject.GetComponent<Animator>();
    }
    void onhit(){
		Instantiate(hit,transform.position,Quaternion.identity);
	}
    void Update(){
		if(!enemy.moveclose){
			render.color = new Color(1f,1f,1f,0.04f);
		}
		else{
			render.color = new Color(1f,1f,1f,1f);
		}
        // This is set before the copy below, so the animator trails enemy.close by one frame.
        anim.SetBool("Close",close);
        close = enemy.close;
	}	
	void OnTriggerStay2D(Collider2D col ){
		if (col.tag == "Player")
		{
			col.gameObject.GetComponent<Player>().hurt();
            onhit();
		}
	}
}
