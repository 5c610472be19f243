/*
 * Shows the current gun's ammo on its GUIText: the pistol magazine over an infinity sign, or the
 * rifle magazine over 30 per spare charge. The gun is looked up only while the player lives, so
 * after death the last one found keeps being shown.
 */
using UnityEngine;

public class bullets : MonoBehaviour
{
    Player player;
    AK47 ak47;
    pistol glock;
    void Awake()
    {
        player = GameObject.Find("Player").GetComponent<Player>();
    }
    // Update is called once per frame
    void Update()
    {
        if (player.guns == 1)
        {
            if(player.dead==false)
            {
                glock = GameObject.Find("Pistol1").GetComponent<pistol>();
            }
            GetComponent<GUIText>().text = "" + glock.bullets + "/∞";
        }
        if (player.guns == 2)
        {
            if (player.dead == false)
            {
                ak47 = GameObject.Find("AK471").GetComponent<AK47>();
            }
            GetComponent<GUIText>().text = "" + ak47.bullets + "/" + 30 * ak47.charge;
        }
    }
}
