/*
 * Holds the player's HP, death flag and gun count, and handles pickups. The first ammo pickup
 * raises guns to 2, which pistolhead turns into a rifle; later ammo pickups add rifle charges. A
 * health pickup adds one HP while HP is at most 9.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public int HP;
    public GameObject deadPlayer;
    public bool dead;
    AK47 ak47;
    public int guns = 1;
    public void hurt()
    {
        HP--;
    }
    // Update is called once per frame
    void Update()
    {
        if(HP<=0)
        {
            dead = true;
            Destroy(gameObject);
            Instantiate(deadPlayer, transform.position, transform.rotation);
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.tag=="AK47")
        {
            if(guns==1)
            {
                guns = 2;
                col.gameObject.GetComponent<AKICON>().destroy();
            }
            else
            {
                ak47 = GameObject.Find("AK471").GetComponent<AK47>();
                // Adds two charges but caps the total at 10: 7 becomes 9, while 9 becomes 10.
                if(ak47.charge<=8)
                {
                    ak47.charge = ak47.charge + 2;
                }
                else
                {
                    ak47.charge = 10;
                }
                col.gameObject.GetComponent<AKICON>().destroy();
            }
        }
        if(col.tag=="health"&&HP<=9)
        {
            HP++;
            col.gameObject.GetComponent<healthicon>().destroy();
        }
    }
}
